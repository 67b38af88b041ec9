/*
 * Runs a timed bonus round: it takes the question list for the configured Level from the
 * JugadasLevelBonusIngles2 singleton, picks a random question, spawns shuffled answer buttons and
 * one result slot for each answer that must be found, and then plays or shows the question. Answer
 * buttons report clicks back through OnClickButton, which expects the correct answer indices in a
 * fixed order; finding the whole sequence counts one exercise, and NextMoving then loads another
 * question. Setup waits 1.5 s before the countdown starts. When `exercise` questions are solved,
 * when a wrong click ends the round in the three-answer mode, or when the timer runs out, ExitGame
 * sets the host level's bonus factor to 2 or 1, resumes the host level's controller and destroys
 * every object this round spawned.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class BonusIngles2 : MonoBehaviour {    
    /// <summary>
    /// Scratch reference to the text child of the button being filled in; each placement loop
    /// overwrites it, so it only means something inside that loop.
    /// </summary>
    private GameObject GETextAnswer;
    private JugadasLevelBonusIngles2 jugadasLevel;
    public Sprite spriteBackGround;
    private GameObject GEBackground;
    /// <summary>
    /// Length of the round in seconds; Update counts timeLeft down from this value.
    /// </summary>
    public float timeGame = 60f;
    /// <summary>
    /// While true, OnClickButton ignores clicks. SetAnswers clears it once a question's buttons
    /// exist. It is set again when a question is solved and when a wrong click ends the round in
    /// the three-answer mode.
    /// </summary>
    public bool blockButton;
    public GameObject geAnswerLevel1;    
    /// <summary>
    /// Buttons of the current question in spawn order, which is shuffled, so a slot here does not
    /// match the answer's index in respuestas.
    /// </summary>
    private GameObject[] geAnswers; 
    /// <summary>
    /// distancelevel and realleveldistance are scratch values for the wordposition helpers;
    /// distancebox is the horizontal step between neighbouring items, set by the last helper call
    /// and read by the placement code right after it.
    /// </summary>
    private Vector2 distancelevel;
    private Vector2 distancebox;
    private Vector2 realleveldistance; 
    /// <summary>
    /// World position of the scene object GECenterBonus; every row of buttons and result slots is
    /// laid out around it.
    /// </summary>
    private Vector2 vCenter;   

    /// <summary>
    /// How many of the current question's correct indices have been clicked so far, which is also
    /// the position in indicerespuestacorrecta of the next expected answer.
    /// </summary>
    private int indexAnswersRight;
    /// <summary>
    /// Number of questions that must be solved for the bonus factor of 2.
    /// </summary>
    public int exercise = 5;
    public AudioClip hitSound;
    public AudioClip failSound;

    /// <summary>
    /// Questions still available for this round. NextMoving removes each one after it is played, so
    /// a question is not asked twice.
    /// </summary>
    private List<JugadaRespuestasBonusIngles2> actualJugadaRespuestas = new List<JugadaRespuestasBonusIngles2>();
    /// <summary>
    /// Index into actualJugadaRespuestas of the question on screen.
    /// </summary>
    private int move;

    public GameObject progressBarTimerGame;
    //*** El barra de tiempo que se haria si estamos jugando a un nivel.
    private GameObject GEInstantiateProgressBarTimerGame;
    public GameObject GEBonusIngles2;
    private GameObject GEInstantiateBonusIngles2;
    
    /// <summary>
    /// Seconds left, recomputed each frame from TimerResetOffset rather than decremented, so
    /// frame-time rounding does not build up.
    /// </summary>
    public float timeLeft;
    /// <summary>
    /// Questions solved so far; ExitGame compares it with exercise to choose the bonus factor.
    /// </summary>
    public int exerciseNow;
    private bool finished;
    /// <summary>
    /// Time.time at the moment the countdown started.
    /// </summary>
    private float TimerResetOffset;
    /// <summary>
    /// Starts true so that Update does nothing during the 1.5 s setup delay. It is set true again
    /// once the round is ending, so that the timer cannot call ExitGame a second time.
    /// </summary>
    private bool finishedEnd = true;
    public int Level = 1;
    public Sprite spriteFailButton;
    public Sprite spriteStandarButton;
    public Sprite spriteRightButton;
    public Sprite spriteSoundOnButton;
    public Sprite spriteSoundOffButton;
    /// <summary>
    /// Host level object whose controllers are told to continue in ExitGame; it must be assigned
    /// before the round ends.
    /// </summary>
    public GameObject GELevel;
    public GameObject GEBonusResult;
    private GameObject GEInstantiateBonusResult;
    public GameObject GEBonusText;
    /// <summary>
    /// One result slot for each entry of the current question's indicerespuestacorrecta, in that
    /// order.
    /// </summary>
    private GameObject[] GETextAnswerResult;
    public bool audioAnswerButton = true;                                           
    /// <summary>
    /// When true, the question is spoken and the sound button stays active. When false, the sound
    /// button is hidden and the question is written as wrapped text instead.
    /// </summary>
    public bool audioQuestionButton = true;
    private TextMesh questionText;
    /// <summary>
    /// Font size for answer text; only the three-answer layout applies it.
    /// </summary>
    public int sizeFont = 40;

    
    //*** Type Answer max 3
    public bool typeAnswer3MaxQuestion;
    /// <summary>
    /// Button prefab and sprites used instead of the standard ones when typeAnswer3MaxQuestion is
    /// set.
    /// </summary>
    public GameObject geAnswer3MaxQuestionLevel1;
    public Sprite spriteAnswer3MaxQuestionFailButton;
    public Sprite spriteStandarAnswer3MaxQuestionButton;
    public Sprite spriteAnswer3MaxQuestionRightButton;

    // Use this for initialization
    void Start () {
        // Levels 1 to 9 each map to their own list; any other Level value leaves the field holding
        // its initial empty list.
        jugadasLevel = JugadasLevelBonusIngles2.getInstance();

        if(this.Level==1){
            actualJugadaRespuestas = jugadasLevel.LevelMoves1;
        }
        
        if(this.Level==2){
            actualJugadaRespuestas = jugadasLevel.LevelMoves2;
        }
        
        if(this.Level==3){
            actualJugadaRespuestas = jugadasLevel.LevelMoves3;
        }
        
        if(this.Level==4){
            actualJugadaRespuestas = jugadasLevel.LevelMoves4;
        }
        
        if(this.Level==5){
            actualJugadaRespuestas = jugadasLevel.LevelMoves5;
        }
        
        if(this.Level==6){
            actualJugadaRespuestas = jugadasLevel.LevelMoves6;
        }
        
        if(this.Level==7){
            actualJugadaRespuestas = jugadasLevel.LevelMoves7;
        }
        
        if(this.Level==8){
            actualJugadaRespuestas = jugadasLevel.LevelMoves8;
        }
        
        if(this.Level==9){
            actualJugadaRespuestas = jugadasLevel.LevelMoves9;
        }
        
        // The integer overload of Random.Range excludes its upper bound, so for a list of 6 this
        // gives 0 to 5.
        move = UnityEngine.Random.Range(0, actualJugadaRespuestas.Count);

        GEInstantiateProgressBarTimerGame = (GameObject)Instantiate(progressBarTimerGame);  
        // Gives the timer bar a reference back to this round's object.
        GEInstantiateProgressBarTimerGame.GetComponent<ProgressBarTimerBonusGameControllerIngles2>().Level = gameObject;
        GEInstantiateBonusIngles2 = (GameObject)Instantiate(GEBonusIngles2);  

        // Looks up the parts of the bonus prefab by child name, so renaming a child in the prefab
        // silently breaks that lookup.
        if(GEInstantiateBonusIngles2.transform.childCount > 0)
        {
        	foreach (Transform child in GEInstantiateBonusIngles2.transform) {
        		if (child.gameObject.name.Equals("buttonsound"))
        		{
        			if(audioQuestionButton){
                        // The sound button gets a reference back to this object, presumably so a
                        // tap can reach OnClickButtonSound.
                        child.gameObject.GetComponent<SoundControllerBonusIngles2>().GELevel = gameObject;
                    }
                    else{
                        child.gameObject.SetActive(false);
                    }
        		}
                if(child.gameObject.name.Equals("backgroundbonusingles2"))
                {
                    // GEBackground has to be found here, because every wordposition helper reads
                    // its depth to measure the screen width.
                    GEBackground = child.gameObject;
                }
                

        		if (child.gameObject.name.Equals("bonustext"))
        		{
                    GameObject bonustext = (GameObject)child.gameObject;
                    if(typeAnswer3MaxQuestion){
                        // The three-answer layout moves the question text to a fixed local height.
                        bonustext.transform.localPosition = new Vector3(0,0.8303833f,0);
                    }
                    
                    questionText = bonustext.GetComponent<TextMesh>();
        		}
        	}
        }
        GameObject centerbonus = GameObject.Find("GECenterBonus");
        // GameObject.Find needs an active object with this exact name in the scene.
        vCenter =  (Vector2)centerbonus.transform.position;

        // The answers, the question and the timer start only after this 1.5 s delay.
        StartCoroutine(WaitForStartBonus(1.5f));
	}

	// Update is called once per frame
    void Update()
	{

        // Nothing runs until WaitForStartBonus clears finishedEnd, and nothing runs again after
        // the round is ending.
        if(!finishedEnd)
        {
            // The check reads the timeLeft value computed in the previous frame, so the exit
            // happens on the frame after the time reaches zero or below.
            if (timeLeft <= 0 && !finished){
                finished = true;
            }
            
            if (finished && !finishedEnd){
                finishedEnd = true;
                // finishedEnd is set before ExitGame, so this branch fires only once.
                ExitGame();
            }
            else
            {
                // Example: with timeGame 60 and the countdown started at Time.time 10, a frame at
                // Time.time 25 gives 60 - 15 = 45 seconds left.
                timeLeft = timeGame - (Time.time - TimerResetOffset);
            }
        }
	}

    IEnumerator WaitForStartBonus(float sec)
    {
        yield return new WaitForSeconds(sec);
        // The result slots are built first; the spacing is recomputed for the buttons afterwards,
        // since each helper overwrites distancebox.
        SetAnswerResult();
        SetAnswers(actualJugadaRespuestas[move].respuestas);
        SetQuestion(actualJugadaRespuestas[move].pregunta);
        
        // The countdown starts only now, so the setup delay is not counted against the player.
        TimerResetOffset = Time.time;
        timeLeft = timeGame;
        
	    // This enables the countdown in Update.
	    finishedEnd = false;        
    }

    /// <summary>
    /// Spawns one empty result slot for each answer the question expects, in a row one unit above
    /// the centre.
    /// </summary>
    void SetAnswerResult()
    {
        GETextAnswerResult = new GameObject[actualJugadaRespuestas[move].indicerespuestacorrecta.Count];
        
        // Sets distancebox for as many items as there are slots, leaving two steps of margin.
        wordpositionAnswerResult(actualJugadaRespuestas[move].indicerespuestacorrecta.Count);
        
        for (int i = 0; i < actualJugadaRespuestas[move].indicerespuestacorrecta.Count; i ++ ){
            GETextAnswerResult[i] = (GameObject)Instantiate(GEBonusText); 
            if(typeAnswer3MaxQuestion)
            {
                // In the three-answer layout, every slot is placed at the same fixed position.
                GETextAnswerResult[i].transform.position = new Vector2(0,((float)33.93934));
            }
            else if(i==0)
            {
                // The first slot starts count/2 steps left of the centre, using integer division.
                // With 5 slots this gives offsets -2, -1, 0, +1, +2 steps; with 4 slots it gives
                // -2 to +1, half a step left of centre.
                GETextAnswerResult[i].transform.position = new Vector2(vCenter.x - distancebox.x*(actualJugadaRespuestas[move].indicerespuestacorrecta.Count/2), vCenter.y+1);
                
            }
            else
            {
                // Each following slot is one step to the right of the one before it.
                GETextAnswerResult[i].transform.position = new Vector2(GETextAnswerResult[i-1].transform.position.x + distancebox.x, vCenter.y+1);
            }
        }

    }
    
    /// <summary>
    /// Places one button for each answer. For every slot it draws a random entry from the shrinking
    /// pool ListRespuestas and then removes it, which shuffles the answers without repeats. Each
    /// button keeps the answer's original position in answerindex, so OnClickButton can check it
    /// against indicerespuestacorrecta whatever slot it landed in.
    /// </summary>
    void SetAnswers(List<string> ListRespuestasAux)
    {
        // A new question starts with none of its correct answers found.
        indexAnswersRight = 0;

        // Each Answer pairs the text with its index in the question's answer list, so the index
        // survives the shuffle.
        List<Answer> ListRespuestas = new List<Answer>();
        
        for(int i=0;i<ListRespuestasAux.Count;i++){
            Answer answer = new Answer();
            answer.setAnswer(ListRespuestasAux[i]);
            answer.setAnswerIndex(i);
            ListRespuestas.Add(answer);
        }
        geAnswers = new GameObject[ListRespuestasAux.Count]; 
        

        // Exactly 26 answers are laid out in three rows of 8, 9 and 9 buttons, at heights of
        // centre, centre - 0.5 and centre - 1.
        if(ListRespuestas.Count == 26)//3 filas
        {
            // The first row is spaced for 8 items; the other two rows are spaced for 9.
            wordposition(8);
            for(int i=0;i<8;i++){

            // Random position in the remaining pool. The pool shrinks by one for each button, from
            // 26 down to 1.
            int aux = UnityEngine.Random.Range(0, ListRespuestas.Count);

			geAnswers[i] = (GameObject)Instantiate(geAnswerLevel1);            

			if(i==0)
			{
				// Row one starts 4 steps left of centre, shifted right by 0.4, so its 8 buttons
				// run from -4 to +3 steps plus 0.4.
				geAnswers[i].transform.position = new Vector2(vCenter.x+0.4f - distancebox.x*4,  vCenter.y);
			}
			else
			{
				geAnswers[i].transform.position = new Vector2(geAnswers[i-1].transform.position.x + distancebox.x, vCenter.y);
			}
			    

            if(geAnswers[i].transform.childCount > 0)
            {
                foreach (Transform child in geAnswers[i].transform) {
                    if (child.gameObject.name.Equals("answerbuttontext"))
                    {
                        GETextAnswer = child.gameObject;
                        // The button shows the drawn answer's text, while its answerindex below
                        // records the answer's original position.
                        GETextAnswer.GetComponent<TextMesh>().text = ListRespuestas[aux].getAnswer();
                    }
                }
            }

            // Gives the button a reference back to this object so that its clicks can reach
            // OnClickButton.
            geAnswers[i].GetComponent<AnswerControllerBonusIngles2>().GELevel = gameObject;
            geAnswers[i].GetComponent<AnswerControllerBonusIngles2>().answerindex = ListRespuestas[aux].getAnswerIndex();	            

            // Removing the drawn answer keeps it from appearing on a second button.
            ListRespuestas.RemoveAt(aux);
            
            }

            wordposition(9);
            for(int i=8;i<17;i++)
            {
                int aux = UnityEngine.Random.Range(0, ListRespuestas.Count);
                
                geAnswers[i] = (GameObject)Instantiate(geAnswerLevel1);            
                
                if(i==8)
                {
                    // Rows two and three each hold 9 buttons starting 4 steps left of centre, so
                    // they run from -4 to +4 steps, symmetric about the centre.
                    geAnswers[i].transform.position = new Vector2(vCenter.x - distancebox.x*4,  vCenter.y-0.5f);
                }
                else
                {
                    geAnswers[i].transform.position = new Vector2(geAnswers[i-1].transform.position.x + distancebox.x, vCenter.y-0.5f);
                }
                    
                
                if(geAnswers[i].transform.childCount > 0)
                {
                    foreach (Transform child in geAnswers[i].transform) {
                        if (child.gameObject.name.Equals("answerbuttontext"))
                        {
                            GETextAnswer = child.gameObject;
                            GETextAnswer.GetComponent<TextMesh>().text = ListRespuestas[aux].getAnswer();
                        }
                    }
                }
                
                geAnswers[i].GetComponent<AnswerControllerBonusIngles2>().GELevel = gameObject;
                geAnswers[i].GetComponent<AnswerControllerBonusIngles2>().answerindex = ListRespuestas[aux].getAnswerIndex();                            
                
                ListRespuestas.RemoveAt(aux);
                
            }

            wordposition(9);
			for(int i=17;i<26;i++)
			{
				int aux = UnityEngine.Random.Range(0, ListRespuestas.Count);
				
				geAnswers[i] = (GameObject)Instantiate(geAnswerLevel1);            
				
				if(i==17)
				{
					geAnswers[i].transform.position = new Vector2(vCenter.x - distancebox.x*4,  vCenter.y-1f);
				}
				else
				{
					geAnswers[i].transform.position = new Vector2(geAnswers[i-1].transform.position.x + distancebox.x, vCenter.y-1);
				}
				
				
				if(geAnswers[i].transform.childCount > 0)
				{
					foreach (Transform child in geAnswers[i].transform) {
						if (child.gameObject.name.Equals("answerbuttontext"))
						{
							GETextAnswer = child.gameObject;
							GETextAnswer.GetComponent<TextMesh>().text = ListRespuestas[aux].getAnswer();
						}
					}
				}
				
				geAnswers[i].GetComponent<AnswerControllerBonusIngles2>().GELevel = gameObject;
                geAnswers[i].GetComponent<AnswerControllerBonusIngles2>().answerindex = ListRespuestas[aux].getAnswerIndex();
                
				
				ListRespuestas.RemoveAt(aux);
				
			}
		}
        else
        {
            if(typeAnswer3MaxQuestion)
            {    
                // The three-answer layout puts every answer in one row, spaced for that many
                // items.
                wordpositionNumbers(ListRespuestasAux.Count);
                for(int i=0;i<ListRespuestasAux.Count;i++){
                    int aux = UnityEngine.Random.Range(0, ListRespuestas.Count);

                    geAnswers[i] = (GameObject)Instantiate(geAnswer3MaxQuestionLevel1);            
                
                    // With three or more answers, the row starts count/2 steps left of centre; for
                    // 3 answers the offsets are -1, 0 and +1 steps.
                    if(ListRespuestasAux.Count>2)
                    {
                        if(i==0)
                        {
                            geAnswers[i].transform.position = new Vector2(vCenter.x - distancebox.x*(ListRespuestasAux.Count/2),  vCenter.y);
                        }
                        else
                        {
                            geAnswers[i].transform.position = new Vector2(geAnswers[i-1].transform.position.x + distancebox.x, vCenter.y);
                        }
                    }
                    else
                    {
                        if(i==0)
                        {
                            // One or two answers use fixed coordinates instead of the computed
                            // spacing.
                            geAnswers[i].transform.position = new Vector2((float)-1.692688,((float)32.91712));
                        }
                        else
                        {
                            geAnswers[i].transform.position = new Vector2((float)1.415819,((float)32.91712));
                        }
                    }
                    
                
                    if(geAnswers[i].transform.childCount > 0)
                    {
                        foreach (Transform child in geAnswers[i].transform) {
                            if (child.gameObject.name.Equals("answerbuttontext"))
                            {
                                GETextAnswer = child.gameObject;
                                GETextAnswer.GetComponent<TextMesh>().text = ListRespuestas[aux].getAnswer();
                                GETextAnswer.GetComponent<TextMesh>().fontSize = sizeFont;
                            }
                        }
                    }
                
                    geAnswers[i].GetComponent<AnswerControllerBonusIngles2>().GELevel = gameObject;
                    geAnswers[i].GetComponent<AnswerControllerBonusIngles2>().answerindex = ListRespuestas[aux].getAnswerIndex();                            
                
                    ListRespuestas.RemoveAt(aux);
                }
            }
            else
            {
                // The default layout uses two rows spaced for count/2 items each. With an odd
                // count the second row gets the extra button: 7 answers become 3 on the top row
                // and 4 on the lower row.
                wordpositionNumbers(ListRespuestasAux.Count/2);
                for(int i=0;i<ListRespuestasAux.Count/2;i++){
                    int aux = UnityEngine.Random.Range(0, ListRespuestas.Count);

                    geAnswers[i] = (GameObject)Instantiate(geAnswerLevel1);            
                
                    if(i==0)
                    {
                        // With 10 answers, each row has 5 buttons starting (5/2) = 2 steps left of
                        // centre, so the offsets are -2 to +2 steps.
                        geAnswers[i].transform.position = new Vector2(vCenter.x - distancebox.x*((ListRespuestasAux.Count/2)/2),  vCenter.y);
                    }
                    else
                    {
                        geAnswers[i].transform.position = new Vector2(geAnswers[i-1].transform.position.x + distancebox.x, vCenter.y);
                    }
                    
                
                    if(geAnswers[i].transform.childCount > 0)
                    {
                        foreach (Transform child in geAnswers[i].transform) {
                            if (child.gameObject.name.Equals("answerbuttontext"))
                            {
                                GETextAnswer = child.gameObject;
                                GETextAnswer.GetComponent<TextMesh>().text = ListRespuestas[aux].getAnswer();
                            }
                        }
                    }
                
                    geAnswers[i].GetComponent<AnswerControllerBonusIngles2>().GELevel = gameObject;
                    geAnswers[i].GetComponent<AnswerControllerBonusIngles2>().answerindex = ListRespuestas[aux].getAnswerIndex();                            
                
                    ListRespuestas.RemoveAt(aux);
                    
                }

                wordpositionNumbers(ListRespuestasAux.Count/2);
                // The second row takes the remaining indices, from count/2 to the end, half a unit
                // lower.
                for(int i=ListRespuestasAux.Count/2;i<ListRespuestasAux.Count;i++){
                    int aux = UnityEngine.Random.Range(0, ListRespuestas.Count);
                    
                    geAnswers[i] = (GameObject)Instantiate(geAnswerLevel1);            
                    
                    if(i==ListRespuestasAux.Count/2)
                    {
                        geAnswers[i].transform.position = new Vector2(vCenter.x - distancebox.x*((ListRespuestasAux.Count/2)/2),  vCenter.y-0.5f);
                    }
                    else
                    {
                        geAnswers[i].transform.position = new Vector2(geAnswers[i-1].transform.position.x + distancebox.x, vCenter.y-0.5f);
                    }
                    
                    
                    if(geAnswers[i].transform.childCount > 0)
                    {
                        foreach (Transform child in geAnswers[i].transform) {
                            if (child.gameObject.name.Equals("answerbuttontext"))
                            {
                                GETextAnswer = child.gameObject;
                                GETextAnswer.GetComponent<TextMesh>().text = ListRespuestas[aux].getAnswer();
                            }
                        }
                    }
                    
                    geAnswers[i].GetComponent<AnswerControllerBonusIngles2>().GELevel = gameObject;
                    geAnswers[i].GetComponent<AnswerControllerBonusIngles2>().answerindex = ListRespuestas[aux].getAnswerIndex();                            
                    
                    ListRespuestas.RemoveAt(aux);
                }
            }
            
        }
        

        // Clicks are accepted again only once every button exists and has its answerindex set.
        blockButton = false;
    }
    

    /// <summary>
    /// Sets distancebox for a row of totalAnswers items. ScreenToWorldPoint at screen x 0 and half
    /// the screen height, at the background's depth, gives the left edge of the view. Doubling its
    /// negated value gives the visible width when the camera is centred on x = 0. The first step is
    /// width / n; four steps of that size are then taken off as margin, and the rest is divided by
    /// n again. Example: a width of 16 and n = 8 give a step of 2, a width left of 16 - 8 = 8, and
    /// a final step of 1.
    /// </summary>
    void wordposition(int totalAnswers)
    {
        Vector3 distance = GEBackground.transform.position - Camera.main.transform.position;
        distancelevel = (Vector2)Camera.main.ScreenToWorldPoint ( new Vector3(0.0f, Camera.main.pixelHeight/2, distance.z));
        Vector2 residualdistance = (-distancelevel * 2);
        distancebox = residualdistance / totalAnswers;

        realleveldistance = residualdistance - (distancebox*4);
        distancebox = realleveldistance / totalAnswers;
    }

    /// <summary>
    /// Same measurement, but with three steps of margin. Example: a width of 16 and n = 4 give 4,
    /// then 16 - 12 = 4, so the final step is 1. When n is 3 or less, the margin takes the whole
    /// width, which is why the one- and two-answer cases use fixed positions.
    /// </summary>
    void wordpositionNumbers(int totalAnswers)
        {
            Vector3 distance = GEBackground.transform.position - Camera.main.transform.position;
            distancelevel = (Vector2)Camera.main.ScreenToWorldPoint ( new Vector3(0.0f, Camera.main.pixelHeight/2, distance.z));
            Vector2 residualdistance = (-distancelevel * 2);
            distancebox = residualdistance / totalAnswers;

            realleveldistance = residualdistance - (distancebox*3);
            distancebox = realleveldistance / totalAnswers;
        }

    /// <summary>
    /// Same measurement, with two steps of margin, used for the result slots. Example: a width of
    /// 16 and n = 4 give 4, then 16 - 8 = 8, so the final step is 2.
    /// </summary>
    void wordpositionAnswerResult(int totalAnswers)
    {
        Vector3 distance = GEBackground.transform.position - Camera.main.transform.position;
        distancelevel = (Vector2)Camera.main.ScreenToWorldPoint ( new Vector3(0.0f, Camera.main.pixelHeight/2, distance.z));
        Vector2 residualdistance = (-distancelevel * 2);
        distancebox = residualdistance / totalAnswers;

        realleveldistance = residualdistance - (distancebox*2);
        distancebox = realleveldistance / totalAnswers;
    }
	
	/// <summary>
	/// The question always comes from the current move: either its audio is played, or its text is
	/// wrapped at 30 characters into the question TextMesh.
	/// </summary>
	private void SetQuestion(string Pregunta){

		if(audioQuestionButton)
		{
			Camera.main.GetComponent<AudiosBonusIngles2>().startAudioPregunta(actualJugadaRespuestas[move].preguntaaudio);
		}
		else
		{
			questionText.text = ResolveTextSize(actualJugadaRespuestas[move].pregunta,30);
		}
	}
    
    /// <summary>
    /// Called only after a question was solved and the target count was not yet reached. It drops
    /// the solved question from the pool so it is not repeated, then draws the next one. The pool
    /// must still hold a question after the removal, because the lines below index it.
    /// </summary>
    void NextMoving()
    {
        for (int i = 0; i < GETextAnswerResult.Length; i ++) {
            // The old result slots are destroyed, because SetAnswerResult creates a new set sized
            // for the next question.
            Destroy(GETextAnswerResult[i]);
        }
        actualJugadaRespuestas.RemoveAt(move);
        move = UnityEngine.Random.Range(0, actualJugadaRespuestas.Count);
        SetAnswerResult();
        SetQuestion(actualJugadaRespuestas[move].pregunta);
        SetAnswers(actualJugadaRespuestas[move].respuestas);
    }   
    /// <summary>
    /// A click counts as right only if its answerindex is the next expected entry of
    /// indicerespuestacorrecta, so answers made of several parts must be clicked in order. Example:
    /// with a correct list of [3, 0], clicking index 0 first counts as a fail, even though 0 is
    /// part of the answer.
    /// </summary>
    public void OnClickButton(GameObject GEButton, int answerindex)
    {
        if(blockButton) return;
        if(answerindex == actualJugadaRespuestas[move].indicerespuestacorrecta[indexAnswersRight])
        {
            if(audioAnswerButton){
                // The first entry of respuestasaudios is played on every right click, whichever
                // part of the answer was found.
                Camera.main.GetComponent<AudiosBonusIngles2>().startAudioRespuesta(actualJugadaRespuestas[move].respuestasaudios[0]);
            }
            
            
            if(GETextAnswerResult[indexAnswersRight].transform.childCount > 0)
            {
                foreach (Transform child in GETextAnswerResult[indexAnswersRight].transform) {
                    if (child.gameObject.name.Equals("answerresulttext"))
                    {
                        // Fills the next empty result slot with the text of the clicked answer.
                        child.GetComponent<TextMesh>().text = actualJugadaRespuestas[move].respuestas[answerindex];
                    }
                } 
            }

                    RightPosition(GEButton);
                
            
        }
        else
        {
            FailExercise(GEButton);
        }
    }

    /// <summary>
    /// Shows the sound-on sprite, replays the question audio if audio is enabled, and switches back
    /// to the sound-off sprite after one second.
    /// </summary>
    public void OnClickButtonSound(GameObject GEButton)
    {
        GEButton.GetComponent<SpriteRenderer>().sprite = spriteSoundOnButton;
        if(audioQuestionButton){
            Camera.main.GetComponent<AudiosBonusIngles2>().startAudioPregunta(actualJugadaRespuestas[move].preguntaaudio);
        }
        StartCoroutine(WaitForSoundOff(1.0f,GEButton));
    }      
    
    IEnumerator WaitForSoundOff(float sec, GameObject GEButton)
    {
        yield return new WaitForSeconds(sec);
        GEButton.GetComponent<SpriteRenderer>().sprite = spriteSoundOffButton;
    }          
    
    /// <summary>
    /// Handles a right click: it plays hitSound, marks the button with the right sprite, and
    /// advances indexAnswersRight. The button must not be null, since its children are read at
    /// once.
    /// </summary>
    public void RightPosition(GameObject GEButton = null)
    {
        audio.PlayOneShot(hitSound);
        if(GEButton.transform.childCount > 0)
        {
            foreach (Transform child in GEButton.transform) {
                if (child.gameObject.name.Equals("answerbuttonbackground"))
                {
                    if(typeAnswer3MaxQuestion)
                    {
                        ((GameObject)child.gameObject).GetComponent<SpriteRenderer>().sprite = spriteAnswer3MaxQuestionRightButton;
                    }
                    else
                    {   
                        ((GameObject)child.gameObject).GetComponent<SpriteRenderer>().sprite = spriteRightButton;
                    }                    
                }
            }
        }

        if(typeAnswer3MaxQuestion){
            LeanTween.scale(GEButton.gameObject, new Vector3(0.9756283f,0.9756271f,0f) ,1.0f).setEase(LeanTweenType.easeOutElastic);
        }



        // The next right click will have to match the following entry of indicerespuestacorrecta.
        indexAnswersRight +=1;

        // The question is solved once every expected index has been clicked. Clicks are then
        // blocked, the button is told to start moving, and the next step follows after 1.5 s.
        if(actualJugadaRespuestas[move].indicerespuestacorrecta.Count == indexAnswersRight)
        {
            exerciseNow++;
            blockButton = true;
            GEButton.GetComponent<AnswerControllerBonusIngles2>().moveRight = true;
            GEButton.GetComponent<AnswerControllerBonusIngles2>().startTimeMove = Time.time;
            StartCoroutine(WaitForStartContinueExercise(1.5f));

        }
        else
        {
            // Resets every button's background to the standard sprite. In the default layout this
            // clears fail marks from earlier wrong clicks, since a wrong click there does not end
            // the round.
            for (int i = 0; i < geAnswers.Length; i ++) {
                if(geAnswers[i].transform.childCount > 0)
                {
                    foreach (Transform child in geAnswers[i].transform) {
                        if (child.gameObject.name.Equals("answerbuttonbackground"))
                        {
                            if(typeAnswer3MaxQuestion){
                                ((GameObject)child.gameObject).GetComponent<SpriteRenderer>().sprite = spriteStandarAnswer3MaxQuestionButton;
                            }
                            else{
                                ((GameObject)child.gameObject).GetComponent<SpriteRenderer>().sprite = spriteStandarButton;
                            }
                        }
                    }
                } 
            }
            
        }

        
    }

    
    /// <summary>
    /// After the 1.5 s pause, the solved question's buttons are destroyed. The round then either
    /// ends with the bonus message or moves on to the next question.
    /// </summary>
    IEnumerator WaitForStartContinueExercise(float sec)
    {
        
        yield return new WaitForSeconds(sec);
        
        
        
        for (int i = 0; i < geAnswers.Length; i ++) {
            Destroy(geAnswers[i]);
        }

        // Example: with exercise = 5, the fifth solved question ends the round with the bonus; the
        // first four each go on to NextMoving.
        if(exerciseNow == exercise)
        {
            GEInstantiateBonusResult = (GameObject)Instantiate(GEBonusResult);  

            if(typeAnswer3MaxQuestion)
            {
                GEInstantiateBonusResult.transform.position = new Vector3(0,((float)33.45042),0);
            }

            if(GEInstantiateBonusResult.transform.childCount > 0)
            {
                foreach (Transform child in GEInstantiateBonusResult.transform) {
                    if (child.gameObject.name.Equals("GEBonusText"))
                    {
                        child.gameObject.GetComponent<TextMesh>().text = "HAS OBTENIDO BONUS X 2";
                    }
                }
            }

            // The result message stays on screen for 2 s before ExitGame.
            StartCoroutine(WaitForReturnGame(2.0f));        
        }
        else
        {
            NextMoving();
        }
    
    }
    /// <summary>
    /// Sets finishedEnd at once, before waiting, so that the timer in Update stops and cannot call
    /// ExitGame as well during the 2 s pause.
    /// </summary>
    IEnumerator WaitForReturnGame(float sec)
    {
        finishedEnd = true;
        yield return new WaitForSeconds(sec);
        ExitGame();
    }

    /// <summary>
    /// Handles a wrong click: it plays failSound and shows the fail sprite. In the default layout
    /// that is all, and the player may keep clicking. In the three-answer layout, one wrong click
    /// blocks input, shakes the button and ends the round.
    /// </summary>
    public void FailExercise(GameObject GEButton)
    {
        audio.PlayOneShot(failSound);
        
        if(GEButton.transform.childCount > 0)
        {
            foreach (Transform child in GEButton.transform) {
                if (child.gameObject.name.Equals("answerbuttonbackground"))
                {
                    if(typeAnswer3MaxQuestion)
                    {
                        ((GameObject)child.gameObject).GetComponent<SpriteRenderer>().sprite = spriteAnswer3MaxQuestionFailButton;
                    }
                    else
                    {   
                        ((GameObject)child.gameObject).GetComponent<SpriteRenderer>().sprite = spriteFailButton;
                    }
                }
            }
        }

        if(typeAnswer3MaxQuestion){
            blockButton = true;
            LeanTween.scale(GEButton.gameObject, new Vector3(0.9756283f,0.9756271f,0f) ,1.0f).setEase(LeanTweenType.easeOutElastic);
            // The rotation tweens alternate between two angles every 0.1 s, using growing delays,
            // and return to 0 at 0.6 s, so the shake ends by 0.7 s, before the 1.5 s wait
            // finishes.
            LeanTween.rotate(GEButton, new Vector3(0f, 0f, 8.58f), 0.1f);
            LeanTween.rotate(GEButton, new Vector3(0f, 0f, 354.46f), 0.1f).setDelay(0.1f);
            LeanTween.rotate(GEButton, new Vector3(0f, 0f, 8.58f), 0.1f).setDelay(0.2f);
            LeanTween.rotate(GEButton, new Vector3(0f, 0f, 354.46f), 0.1f).setDelay(0.3f);
            LeanTween.rotate(GEButton, new Vector3(0f, 0f, 8.58f), 0.1f).setDelay(0.4f);
            LeanTween.rotate(GEButton, new Vector3(0f, 0f, 354.46f), 0.1f).setDelay(0.5f);
            LeanTween.rotate(GEButton, new Vector3(0f, 0f, 0f), 0.1f).setDelay(0.6f);
            GEButton.GetComponent<AnswerControllerBonusIngles2>().moveRight = true;
            GEButton.GetComponent<AnswerControllerBonusIngles2>().startTimeMove = Time.time;

            StartCoroutine(WaitForStartFailContinueExercise(1.5f));
        }

        
    }

    /// <summary>
    /// Ends a failed three-answer round: after 1.5 s it destroys the buttons, shows the failure
    /// message and leaves after a further 2 s.
    /// </summary>
    IEnumerator WaitForStartFailContinueExercise(float sec)
    {
        yield return new WaitForSeconds(sec);
        
        for (int i = 0; i < geAnswers.Length; i ++) {
            Destroy(geAnswers[i]);
        }

        GEInstantiateBonusResult = (GameObject)Instantiate(GEBonusResult);
         
        if(typeAnswer3MaxQuestion)
        {
            GEInstantiateBonusResult.transform.position = new Vector3(0,((float)33.45042),0);
        }

        if(GEInstantiateBonusResult.transform.childCount > 0)
        {
            foreach (Transform child in GEInstantiateBonusResult.transform) {
                if (child.gameObject.name.Equals("GEBonusText"))
                {
                    child.gameObject.GetComponent<TextMesh>().text = "No has acertado,inténtalo más tarde";
                }
            }
        }

        StartCoroutine(WaitForReturnGame(2.0f));  
    }

    /// <summary>
    /// The factor is 2 only when exerciseNow has reached exercise; running out of time or failing
    /// gives 1. Each listed controller type that is present on GELevel gets a ContinueGame call.
    /// The round then destroys everything it spawned, and finally itself.
    /// </summary>
    public void ExitGame()
    {
        if(exerciseNow == exercise )
        {
            GELevel.GetComponent<LevelController>().scalefactorBonus = 2;
        }
        else
        {
            GELevel.GetComponent<LevelController>().scalefactorBonus = 1;
        }

        if(GELevel.GetComponent<LevelAnswersControllerIngles2Lv1>()!=null)
        {
            GELevel.GetComponent<LevelAnswersControllerIngles2Lv1>().ContinueGame();
        }

        if(GELevel.GetComponent<LevelAnswersControllerMatematicas3Lv1>()!=null)
        {
            GELevel.GetComponent<LevelAnswersControllerMatematicas3Lv1>().ContinueGame();
        }

        if(GELevel.GetComponent<LevelControllerIngles4>()!=null)
        {
            GELevel.GetComponent<LevelControllerIngles4>().ContinueGame();
        }

        if(GELevel.GetComponent<LevelControllerIngles5>()!=null)
        {
            GELevel.GetComponent<LevelControllerIngles5>().ContinueGame();
        }

        if(GELevel.GetComponent<LevelControllerMatematicas5>()!=null)
        {
            GELevel.GetComponent<LevelControllerMatematicas5>().ContinueGame();
        }

        if(GELevel.GetComponent<LevelControllerLengua5>()!=null)
        {
            GELevel.GetComponent<LevelControllerLengua5>().ContinueGame();
        }

        if(GELevel.GetComponent<LevelControllerIngles6>()!=null)
        {
            GELevel.GetComponent<LevelControllerIngles6>().ContinueGame();
        }

        // The buttons may already be destroyed by the end-of-question coroutines; the null checks
        // only cover arrays that were never created.
        if(geAnswers != null){
            for (int i = 0; i < geAnswers.Length; i ++) {
                Destroy(geAnswers[i]);
            }
        }
        
        
        if(GETextAnswerResult != null){
            for (int i = 0; i < GETextAnswerResult.Length; i ++)
            {
                Destroy(GETextAnswerResult[i]);
            }
        }
        

        Destroy(GEInstantiateBonusResult);

        Destroy(GEInstantiateProgressBarTimerGame);
        Destroy(GEInstantiateBonusIngles2); 
        Destroy(gameObject); 
        
               
    }

    /// <summary>
    /// Word-wraps input so that no line grows past lineLength, counting the space added before each
    /// word. The first word is also given a leading space, which the final Substring removes.
    /// Example with lineLength 3 and "a bb": temp becomes " a"; " a bb" is too long, so text
    /// becomes " a\n" and temp becomes "bb", which yields "a\nbb". If the first word alone is too
    /// long, text starts with "\n" instead, and that newline is the character removed. An empty
    /// input ends as " " and returns "".
    /// </summary>
    private string ResolveTextSize(string input, int lineLength) {
        // Split the input text into an array
        var arr = input.Split(' ');
        // Start a new string
        var text = string.Empty;
        // ... and a temporary placeholder for trimming the last space    
        var temp = string.Empty;
 
        // Loop through each word
        foreach(var str in arr)
        {
            // Add the word to the placeholder
            var tempstr = temp + ' ' + str;
            
            // If the line exceeds given length add a  line break 
            if (tempstr.Length > lineLength) {
                // The line being built is closed off, and the word that did not fit starts the
                // next line.
                text = text + temp + "\n";
                // A new line starts without a leading space, so only the first line carries the
                // extra character.
                temp = str; 
            }
            // ... else append the word to the placeholder
            else {
                // The word fits, so the line being built keeps growing.
                temp = tempstr; 
            }
            
        }
        // Append the last placeholder to the final string 
        text += temp;
        
        // Return the trimmed string
        return text.Substring(1, text.Length-1); //Get rid of leading whitespace       
    }

}
