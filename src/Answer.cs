using UnityEngine;

/// <summary>
/// One answer to lay out: its text and its index in the move's list of answers.
/// </summary>
public class Answer
{
	private string answer = string.Empty;
	private int answerIndex;

	public void setAnswer(string answer)
	{
		this.answer = answer;
	}

	public void setAnswerIndex(int answerIndex)
	{
		this.answerIndex = answerIndex;
	}

	public string getAnswer()
	{
		return answer;
	}

	public int getAnswerIndex()
	{
		return answerIndex;
	}

	public int getLength()
	{
		return answer.Length;
	}
}
