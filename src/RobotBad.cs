/*
 * Drives a speaking robot character: entry and exit animations, a speech bubble with wrapped text,
 * and emotion triggers. Start searches the direct children once to cache the bubble, its text
 * object and the sprite Animator, and hides the bubble. MoveRightToLeft plays the entry clips and
 * shows the text a second later. MoveLeftToRight sets the text, waits a second, hides the bubble
 * and plays the exit clips.
 */
using UnityEngine;
using System.Collections;

public class RobotBad : MonoBehaviour {

	GameObject GESpeak;
	GameObject GEQuestionText;
	Animator ARobot;
	
	public bool FloatRobot;
	
	float TimerSpeak = 0.0f;
	
	void Start () 
	{
		if(gameObject.transform.childCount>0)
		{
			foreach (Transform child in transform)
			{
				if(child.gameObject.name.Equals("GESpeak"))
				{
					GESpeak = child.gameObject;
					GESpeak.SetActive(false);
					
					if(child.gameObject.transform.childCount>0)
					{
						foreach (Transform child2 in child.gameObject.transform)
						{
							if(child2.gameObject.name.Equals("questiontext"))
							{
								GEQuestionText = child2.gameObject;
							}
						}
					}
				}	
				
				if(child.gameObject.name.Equals("GEPositionRobotBad"))
				{
					GameObject GEPositionRobot = child.gameObject;
					
					// When FloatRobot is false, the position object's Animation is stopped.
					if(!FloatRobot)
						GEPositionRobot.GetComponent<Animation>().Stop();
					
					if(child.gameObject.transform.childCount>0)
					{
						foreach (Transform child3 in child.gameObject.transform)
						{
							if(child3.gameObject.name.Equals("RobotBad"))
							{
								GameObject RobotSprite = child3.gameObject;
								ARobot = RobotSprite.GetComponent<Animator>();
								
								
							}
						}
					}
				}
			}

		}


	}
	
	public void MoveRightToLeft(bool speak, string text)
	{
		foreach(AnimationState state in animation) 
		{
			// Plays every clip whose name starts with EnterRightToLeft, skipping any clip that is
			// already playing.
			if(state.name.StartsWith("EnterRightToLeft") && !animation.IsPlaying(state.name))
			{
				animation.Play(state.name);
			}
		}
		
		if(speak)
			StartCoroutine(WaitForStartSpeak(1,text));
	}
	
	public void MoveLeftToRight(string text)
	{
		if(text!=null)
			TextSpeak(text);
		StartCoroutine(WaitForFinishSpeakMoveLeftToRight(1));
	}
	
	public void ShowSpeak()
	{
		GESpeak.SetActive(true);
	}
	
	public void HideSpeak()
	{
		GESpeak.SetActive(false);
	}
	public void TextSpeak(string text)
	{
		if(GEQuestionText==null)
		{
			// Falls back to a scene-wide search when Start found no questiontext child.
			GEQuestionText = GameObject.Find("questiontext");
		}
		
		if(GEQuestionText !=null)
		{	
			GEQuestionText.GetComponent<TextMesh>().text = ResolveTextSize(text, 30);
		}
		
		//Se calcula una aproximaci√≥n al timer de espera
		char[] splitParameters = {' ', ',', '.' , ':' , '\t'};
		string[] splitResult = text.Split(splitParameters);
		
		// The integer division happens before the float assignment: "Hello there, friend." splits
		// into five pieces (empty ones count), giving 5 / 2 = 2.
		TimerSpeak = splitResult.Length/2;
		
		if(TimerSpeak<1)
		TimerSpeak = 1;
	}
	public void HelloAndGreet()
	{
	}
	
	public void Angry()
	{
		BlockSpeak();
		// ARobot is set in Start only when a RobotBad object is found under GEPositionRobotBad.
		ARobot.SetTrigger("Angry");
	}
	
	public void Happy()
	{
		BlockSpeak();
		ARobot.SetTrigger("Happy");
	}
	
	void Update ()
	{
	}
	
	void BlockSpeak()
	{
	}
	
	IEnumerator WaitForStartSpeak(float sec, string text)
	{
		yield return new WaitForSeconds(sec);
		
		GESpeak.SetActive(true);
		TextSpeak(text);
		HelloAndGreet();
	}
	
	
	IEnumerator WaitForFinishSpeakMoveLeftToRight(float sec)
	{
		yield return new WaitForSeconds(sec);
		
		GESpeak.SetActive(false);

		foreach(AnimationState state in animation) 
		{
			if(state.name.StartsWith("ExitLeftToRight") && !animation.IsPlaying(state.name))
			{
				animation.Play(state.name);
			}
		}

	}
	
	string ResolveTextSize(string input, int lineLength)
	{
	    // Greedy wrap on spaces: each word is appended with a leading space, and a line is flushed
	    // once adding the next word would pass lineLength. Only the first line keeps that leading
	    // space, which the final Substring(1) strips. Empty input ends as a single space and
	    // returns an empty string.
	    string[] words = input.Split(" "[0]);

	    string result = string.Empty;
	    string line = string.Empty;

	    foreach(string s in words)
	    {
	        string temp = line + " " + s; 
	        if(temp.Length > lineLength)
	        {
	            result = result + line + "\n";
	            line = s;
	        }
	        else
	        {
	            line = temp;
	        }
	    }

	    result += line;
	    
	    return result.Substring(1, result.Length - 1);
	}


}
