using UnityEngine;
using System.Collections;

public class RobotCustomMatematicas2 : MonoBehaviour {
	GameObject GESpeak;
	GameObject GEQuestionText;
	public bool FloatRobot;
	
	Animator ARobot;
	
	float TimerResetOffsetSpeak;
	
	public GameObject GEclockAnalogRobotito;
	
	float TimerSpeak;
	
	bool Speak;
	
	// Use this for initialization
	void Start () {
		
		if(gameObject.transform.childCount>0){
			foreach(Transform t in gameObject.transform){
				if(t.gameObject.name.Equals("GESpeak")){
					GESpeak = t.gameObject;
					// The bubble starts hidden and is only shown by ShowSpeak or after the entry
					// delay.
					GESpeak.SetActive(false);
					if(t.gameObject.transform.childCount>0){
						foreach(Transform t2 in t.gameObject.transform){
							if(t2.gameObject.name.Equals("clockAnalogRobotito")){
								GEclockAnalogRobotito = t2.gameObject;
							}
						}
					}
				}
				
				if(t.gameObject.name.Equals("GEPositionRobotito")){
					GameObject GEPosRobotito = t.gameObject;
					
					// With FloatRobot off, the floating animation is stopped so the robot stays
					// still.
					if(!FloatRobot){
						GEPosRobotito.GetComponent<Animation>().Stop();
					}
					
					if(t.gameObject.transform.childCount>0){
						foreach(Transform t2 in t.gameObject.transform){
							if(t2.gameObject.name.Equals("Robotito")){
								GameObject go = t2.gameObject;
								ARobot = go.GetComponent<Animator>();
							}
						}
					}
				}
				
			}
		}
		
	}
	
	public void MoveRightToLeft(bool speak,string text){
		foreach (AnimationState state in animation)
        {
			// Only clips whose names start with this prefix are played, and only if they are not
			// already running.
			if(state.name.StartsWith("EnterRightToLeft")){
				if(!animation.IsPlaying(state.name)){
					animation.Play(state.name);
				}
			}
        }
		if(speak){
			// Speaking starts one second after the slide-in begins.
			StartCoroutine(WaitForStartSpeak(1.0f,text));
		}
	}
	
	public void MoveLeftToRight(string text){
		if(text!=null){
			TextSpeak(text);
		}
		// The bubble stays visible for one second before it hides and the robot exits.
		StartCoroutine(WaitForFinishSpeakMoveLeftToRight(1.0f));	
	}
	
	public void ShowSpeak(){
		GESpeak.SetActive(true);
	}
	
	public void HideSpeak(){
		GESpeak.SetActive(false);
	}
	
	public void TextSpeak(string text){
		
		if(GEQuestionText==null){
			GEQuestionText = GameObject.Find("questiontextSuperior");
		}

		if(GEQuestionText!=null){
			TextMesh tm=GEQuestionText.GetComponent<TextMesh>();
			// add line breaks to fit the text into a box 30 characters wide
			tm.text = ResolveTextSize(text, 30);
			
		}
		
		// Restarting the timer here means a second call extends speaking from now instead of
		// adding to the old duration.
		TimerResetOffsetSpeak = Time.time;
		char[] delimiters = {' ', ',', '.', ':', '\t'};
		string[] glups = text.Split(delimiters);
		// One speaking second per two split pieces, with integer division; 5 pieces give 2
		// seconds. Consecutive delimiters count as empty pieces.
		TimerSpeak = (glups.Length / 2);
		// A short text still gets at least one second of the speaking animation.
		if(TimerSpeak < 1.0){
			TimerSpeak = 1.0f;
		}
		Speak = true;
	}
	
	public void HelloAndGreet(){
		ARobot.SetTrigger("HelloAndGreet");
	}
	
	public void Unhappy(){
		// Blocking speech first lets the mood animation replace the talking state.
		BlockSpeak();
		ARobot.SetTrigger("Unhappy");
	}
	
	public void Happy(){
		BlockSpeak();
		ARobot.SetTrigger("Happy");
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Speak)
		{
			// Remaining time is the duration minus the time elapsed since TextSpeak; once it
			// reaches zero the speak flag is cleared.
			if((TimerSpeak - (Time.time - TimerResetOffsetSpeak))>0){
				ARobot.SetBool("SpeakRunDuration",true);
			}else{
				ARobot.SetBool("SpeakRunDuration",false);
				Speak = false;
			}
		}
	}
	
	void BlockSpeak(){
		ARobot.SetBool("SpeakRunDuration",false);
		Speak = false;
	}
	
	
	IEnumerator WaitForStartSpeak(float sec,string text)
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
		
		foreach (AnimationState state in animation)
        {
			if(state.name.StartsWith("ExitLeftToRight")){
				if(!animation.IsPlaying(state.name)){
					animation.Play(state.name);
				}
			}
        }
    }
	
	string ResolveTextSize(string input, int lineLength) {
     
	    // Split the input text into an array of words
	    string[] words = input.Split(" "[0]);
	 
	    // Prepare a new string for the result, and other needed fields
	    string result = string.Empty;
	    string line = string.Empty;
	 
	    // for each all words
	    foreach (string s in words) {
	        // Calculate line length
	        string temp = line + " " + s;
	 
	        // If the line would be too long...
	        if (temp.Length > lineLength) {
	            // Add the current line to the result (plus a line break)
	            result = result + line + "\n";
	 
	            // Then clear the line, and add the new word to it
	            line = s;
	        }
	        // Otherwise...
	        else {
	            // Add the new word to the current line (without a line break)
	            line = temp;
	        }
	    }
	 
	    // Add the remaining words as a last line to the input
	    result += line;
	 
	    // Remove the first character of the result before returning
	    return result.Substring(1,result.Length-1);
	}
}
