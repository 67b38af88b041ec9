using UnityEngine;
using System.Collections;

public class Robot : MonoBehaviour {

	private GameObject GESpeak;
	private GameObject GEQuestionText;
	private Animator ARobot;
	
	public bool FloatRobot = false;

	//es la referencia del momento y del timer para calcular tiempo de apertura y morisqueta de robotito
	private float TimerResetOffsetSpeak;
	//el timer para la morisqueta de robotito
	private float TimerSpeak;
	//la flag general de booleanos, para saber si esta haciendo la morisqueta
	private bool Speak;
	
	public PaliqueIngles1 GloboPalique;
	
	public GameObject Fuego;
	
	// Use this for initialization
	void Start () 
	{
		// Only direct children are searched for GESpeak and GEPositionRobotito, and only their
		// direct children for questiontext and Robotito.
		if(this.gameObject.transform.childCount >0) 
		{
			foreach (Transform child in this.gameObject.transform) 
			{
				if(child.gameObject.name.Equals("GESpeak"))
				{
					GESpeak = child.gameObject;
					GESpeak.SetActive(false);
					if(child.gameObject.transform.childCount >0)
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
				if(child.gameObject.name.Equals("GEPositionRobotito"))
				{
					GameObject GEPositionRobotito = child.gameObject;
					// The float animation is stopped unless FloatRobot is set before Start.
					if(FloatRobot == false) GEPositionRobotito.GetComponent<Animation>().Stop(); 
					if(child.gameObject.transform.childCount >0)
					{
						foreach (Transform child2 in child.gameObject.transform) 
						{
							if(child2.gameObject.name.Equals("Robotito"))
							{
								GameObject Robotito = child2.gameObject;
								ARobot = Robotito.GetComponent<Animator>();
							}
						}
					}
				}
			}
		}
		if(this.Fuego != null) Fuego.animation.Play();
	}
	
	public void MoveRightToLeft(bool speak, string text)
	{
		//move to left side
		foreach(AnimationState animstate in gameObject.animation)
		{
			// Starts every clip whose name begins with EnterRightToLeft that is not already
			// playing.
			if(animstate.name.StartsWith("EnterRightToLeft") && gameObject.animation.IsPlaying(animstate.name) == false)
			{
				gameObject.animation.Play(animstate.name);
			}
		}
		// Speech begins one second after the move starts.
		if(speak) StartCoroutine(WaitForStartSpeak(1f,text));
	}
	public void MoveLeftToRight(string text)
	{
		//text do not remove
		if(text != null) TextSpeak(text);
	}
	
	public void ShowSpeak()
	{
		GESpeak.SetActive(true);
	}
	public void HideSpeak()
	{
		GESpeak.SetActive(false);
	}
	
	/// <summary>
	/// Corte is the wrap width in characters. The speak duration is half the word count.
	/// </summary>
	public void TextSpeak(string text, int Corte = 40)
	{
		if(GEQuestionText == null)GEQuestionText = GameObject.Find("questiontext");
		if(GEQuestionText != null) GEQuestionText.GetComponent<TextMesh>().text = ResolveTextSize(text,Corte);
		TimerResetOffsetSpeak = Time.time;
		char[] delimiterChars = { ' ', ',', '.', ':', '\t' };
     	// Consecutive delimiters yield empty entries, and these are counted. "Hi, there" splits
     	// into 3 entries.
     	string[] words = text.Split(delimiterChars);
		// Integer division happens before the assignment to float: 7 words give 3 seconds, and
		// anything below 2 words is raised to 1.
		TimerSpeak = words.Length/2;
		if(TimerSpeak < 1) TimerSpeak = 1;
		Speak = true;
	}
	
	public void HelloAndGreet()
	{
		//si hay anim
		if(ARobot.GetComponent<Animator>().runtimeAnimatorController.ToString().StartsWith("Robotito"))
		{
			ARobot.SetTrigger("HelloAndGreet");
		}
	}
	public void Unhappy()
	{
		// Any running speech is cut off before the emotion trigger.
		BlockSpeak();
		//si hay anim
		if(ARobot.GetComponent<Animator>().runtimeAnimatorController.ToString().StartsWith("Robotito"))
		{
			ARobot.SetTrigger("Unhappy");
		}
	}
	public void Happy()
	{
		BlockSpeak();
		//si hay anim
		if(ARobot.GetComponent<Animator>().runtimeAnimatorController.ToString().StartsWith("Robotito"))
		{
			ARobot.SetTrigger("Happy");
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Speak)
		{
			// SpeakRunDuration stays true until TimerSpeak seconds after the last TextSpeak. It is
			// then cleared once and Speak turns off.
			if(TimerSpeak - (Time.time - TimerResetOffsetSpeak) > 0)
			{
				if(ARobot.GetComponent<Animator>().runtimeAnimatorController.ToString().StartsWith("Robotito"))
				{
					ARobot.SetBool("SpeakRunDuration",true);
				}
			}
			else
			{
				if(ARobot.GetComponent<Animator>().runtimeAnimatorController.ToString().StartsWith("Robotito"))
				{
					ARobot.SetBool("SpeakRunDuration",false);
				}
				Speak = false;
			}
		}
	}
	
	private void BlockSpeak()
	{
		if(ARobot.GetComponent<Animator>().runtimeAnimatorController.ToString().StartsWith("Robotito"))
		{
			ARobot.SetBool("SpeakRunDuration",false);
		}
		Speak = false;
	}
	
	private IEnumerator WaitForStartSpeak(float sec,string text) 
	{
		yield return new WaitForSeconds(sec);
		if(GESpeak != null) GESpeak.SetActive(true);
		TextSpeak(text);
		HelloAndGreet();
    }
	
	private IEnumerator WaitForFinishSpeakMoveLeftToRight(float sec)
	{
		yield return new WaitForSeconds(sec);
		if(GESpeak != null) GESpeak.SetActive(false);
		foreach(AnimationState animstate in gameObject.animation)
		{
			if(animstate.name.StartsWith("ExitLeftToRight") && gameObject.animation.IsPlaying(animstate.name) == false)
			{
				gameObject.animation.Play(animstate.name);
			}
		}
	}
	
	/// <summary>
	/// Greedy word wrap; a single word longer than lineLength is not broken. The leading space from
	/// the first join is removed at the end. "ab cd ef" at width 5 gives "ab\ncd ef". Empty input
	/// gives "".
	/// </summary>
	private string ResolveTextSize(string input, int lineLength) {
 
	    // Split the input text into an array of words
	    string[] words = input.Split( new char[] { ' ' } );
 
	    // Prepare a new string for our result
	    string result = string.Empty;
	 
	    // Prepare a string for the current line we are working on
	    string line = string.Empty;
	 
	    // Go through each word
	    foreach( string word in words ) {
	     
	        // If the word makes our line too long (the +1 is for an extra
	        //  space character we will need to add to the line)
	        if ((line + " " + word).Length > lineLength) 
	        {
	             
	            // Add this line to our result
	            result += line + "\n";
	             
	            // Start a new line, starting with the latest word
	            line = word;
	             
	        } 
	        else 
	        {
	            // line starts empty, so the first word gets a leading space. If that word alone
	            // overflows, a leading "\n" is added instead; the final Substring removes either
	            // one.
	            line = line + " " + word;
	        }
	         
	    }
	     
	    // Add the last line to our result
	    result += line;
	     
	    // Remove the leading character from the beginning of the string
	    return result.Substring( 1, result.Length - 1 );
	}
}
