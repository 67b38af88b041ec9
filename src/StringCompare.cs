/// <summary>
/// Name comparisons of the game objects, called both as StringCompare.IsEqual(a, b) and as a.IsEqual(b).
/// </summary>
public static class StringCompare
{
	public static bool IsEqual(this string a, string b)
	{
		return string.Equals(a, b, System.StringComparison.Ordinal);
	}
}
