/// <summary>
/// The progress bar of game 1, which its levels name so; ProgressBarController does the work.
/// </summary>
public class ProgressBarControllerMatematicas1 : ProgressBarController
{
}
