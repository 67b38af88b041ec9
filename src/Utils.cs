using UnityEngine;

/// <summary>
/// Text helpers shared by the games. Plain class kept in a static field, made on the first call.
/// </summary>
public class Utils
{
	private static Utils instance;

	public static Utils getInstance()
	{
		if(instance == null) instance = new Utils();
		return instance;
	}

	/// <summary>
	/// Wraps the text at about lineLength characters a line, breaking only between words.
	/// </summary>
	public string ResolveTextSize(string input, int lineLength = 20)
	{
		string[] words = input.Split(' ');
		string result = string.Empty;
		string line = string.Empty;
		foreach (string word in words)
		{
			string temp = line + " " + word;
			if (temp.Length > lineLength)
			{
				result = result + line + "\n";
				line = word;
			}
			else
			{
				line = temp;
			}
		}
		result += line;
		//First character is the space before the first word, or the break of a too long first word.
		return result.Substring(1, result.Length - 1);
	}
}
