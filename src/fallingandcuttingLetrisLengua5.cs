/*
 * Builds a chain of letter cubes joined by rope sprites from answer.letras, moves it each frame,
 * and lets the player cut ropes by holding the mouse over them. SetAnswers runs once, on the first
 * frame the level controller reports the game started. It lays out cubes and ropes under wordgo,
 * makes the last letter of each word a head with the letters before it as followers, and stores
 * each letter's group in myListLetrisLengua5. In cut mode, cutting a rope listed in
 * answer.cortarletras turns the cube at that index into a head and regroups the letters before it,
 * and RecolocateHeaderMain then regroups the letters at the end of the chain. Update keeps each
 * letter trailing the next one in its group.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class fallingandcuttingLetrisLengua5 : MonoBehaviour {

	/// <summary>
	/// Offset from the camera to the fondo_level object; its z is the depth at which mouse
	/// positions become world points.
	/// </summary>
	private Vector3 levelpos;
	private bool create;
	public GameObject GroupWordsLengua5;
	/// <summary>
	/// Parent of every cube and rope; PlaceToStartPosition moves it and DestroyAll destroys it.
	/// </summary>
	private GameObject wordgo;
	private GameObject cube;
	private GameObject rope;
	public Sprite ropesprite;
	public Sprite[] letrisSprite;
	/// <summary>
	/// cubes[i] holds letter i, ropes[i] joins letter i to letter i+1, and myListLetrisLengua5[i]
	/// holds letter i's group; Update, thereisrope and RecolocateHeaderMain rely on these indices
	/// lining up.
	/// </summary>
	private GameObject[] cubes;
	private GameObject[] ropes;
	public GameObject geAnswerLevel1;
	private GameObject GETextAnswer;
	public LevelControllerLengua5 lvl1lengua5;
	private Vector2 distancebox = new Vector2 (0.2f, 0);
	/// <summary>
	/// Collider of the most recently built rope, resized in creatingwords.
	/// </summary>
	private BoxCollider2D ropecol;
	public bool cutletris;
	public bool touchletris;
	public JugadaRespuestasLengua5 answer;
	public List<LetrisLengua5> myListLetrisLengua5 = new List<LetrisLengua5> ();
	/// <summary>
	/// In SetAnswers, the group given to the next letter, raised at each blank; after a cut, the
	/// index in cortarletras of the rope just cut.
	/// </summary>
	private int groupLetris;
	public GameObject GEanimationCut;
	/// <summary>
	/// Depth from the camera to fondo_level, used by PlaceToStartPosition.
	/// </summary>
	private float distance;
	public GameObject GEAlphaHeadLetris;
	public GameObject GEEffectDetroy;
	public Vector3 lastOrientation;
	public Vector3 targetFinal;

	void Start(){
		GameObject fondo = GameObject.Find("fondo_level"); 
		levelpos = (fondo.transform.position - Camera.main.transform.position);
		wordgo=(GameObject)Instantiate(GroupWordsLengua5);
		GameObject fondoDistnace = GameObject.Find("fondo_level"); 
		distance = (fondoDistnace.transform.position - Camera.main.transform.position).z;
	}

	void Update () {

		// Nothing happens until the controller starts the game, and everything pauses while it
		// waits to finish.
		if (!lvl1lengua5.waitToFinish) {
			if (lvl1lengua5.startGame) {

				// The chain is built only once; cubes and ropes stay null until then.
				if (!create) {
					SetAnswers ();
					create = true;
				}
				if (create) {
					// Cuts are checked only while the button is held, so dragging across a rope
					// can cut it.
					if (Input.GetMouseButton (0)) {
						thereisrope ();
					}
					
					// Walks backward so each letter follows the one after it, which this frame has
					// already placed; the last index is skipped because it has no successor and
					// leads its group.
					for (int i = cubes.Length - 1; i > -1; i--) {
						if (i != cubes.Length - 1) {
							if(myListLetrisLengua5[i].Group==myListLetrisLengua5[i+1].Group){	
								if(cubes[i]!= null){
									if(cubes[i+1]!= null){						
										
										// Keeps cube i on the line towards cube i+1 at 1.2 times
										// its height; with the 0.3 scale from creatingwords, that
										// gap is 0.36 units.
										Vector3 auxcube = cubes[i+1].transform.position - cubes[i].transform.position;
										auxcube = auxcube.normalized*(cubes[i].transform.localScale.y*1.2f);
										cubes[i].transform.position = cubes[i+1].transform.position-auxcube;
										
										if(i != ropes.Length){
											if(ropes[i]!= null){
												// The rope sits behind cube i+1 by its own width
												// plus 0.1, so 0.05 + 0.1 = 0.15 units with the
												// scales from creatingwords.
												Vector3 aux = cubes[i+1].transform.position - ropes[i].transform.position;
												aux = aux.normalized*((ropes[i].transform.localScale.x)+0.1f);
												ropes[i].transform.position = cubes[i+1].transform.position-aux;
											}
										}
									}else{
										// Cube i+1 has been destroyed, so cube i moves on its own
										// towards its LetrisBodyLengua5 target at one unit per
										// second.
										float speed = 1f;
										
										// LookAt aims the local forward axis at the target so
										// Translate moves along it; the rotation is then cleared
										// so the sprite is drawn unrotated.
										cubes[i].transform.LookAt(cubes[i].GetComponent<LetrisBodyLengua5>().targetFinal);									
										cubes[i].transform.Translate(Vector3.forward * Time.deltaTime * speed);
										lastOrientation = transform.localEulerAngles;
										cubes[i].transform.localEulerAngles = new Vector3(0,0,0);
									}
								}
							}
						}
						
						
					}
				}
			}
		}
	}
	/// <summary>
	/// Fades answer text in over half a second. In cut mode it finds the cube with the given name
	/// and shows only letters in that cube's group; if no name matches, as with the empty string
	/// from SetAnswers, index 0 is used. In touch mode every head becomes touchable and recoloured,
	/// and every letter's text is shown.
	/// </summary>
	public void ShowText(string namegameobject){
		if (cutletris) {
			int groupcolor = 0;
			for(int i = 0; i < cubes.Length;i++){
				if(cubes[i].name.Equals(namegameobject)){				
					groupcolor = i;
					break;
				}
			}
			for(int i=0; i < cubes.Length;i++){
				if(myListLetrisLengua5[i].Group==myListLetrisLengua5[groupcolor].Group){					
					if(cubes[i].transform.childCount > 0){
						foreach(Transform child in cubes[i].transform){					
							if(child.gameObject.name.Equals("answertext")){
								LeanTween.alpha(child.gameObject,1,0.5f).setEase(LeanTweenType.easeOutSine);
							}
						}
					}					
				}
			}
		}
		if (touchletris) {
			for(int i =0;i<cubes.Length;i++){
				if(cubes[i].gameObject.name.StartsWith("Headcube")){
					cubes[i].GetComponent<HeadFollowLineControllerLengua5>().canTouch = true;
					cubes[i].GetComponent<HeadFollowLineControllerLengua5>().SetColorHead();
				}									
				if(cubes[i].transform.childCount > 0){
					foreach(Transform child in cubes[i].transform){					
						if(child.gameObject.name.Equals("answertext")){
							LeanTween.alpha(child.gameObject,1,0.5f).setEase(LeanTweenType.easeOutSine);
						}
					}
				}					
				
			}
		}
	}
	/// <summary>
	/// Reverses ShowText for either mode: heads stop being touchable, go back to their standard
	/// colour, and all answer text fades out.
	/// </summary>
	void HideText(){
		if (cutletris || touchletris) {
			for(int i =0;i<cubes.Length;i++){
				if(cubes[i].gameObject.name.StartsWith("Headcube")){
					cubes[i].GetComponent<HeadFollowLineControllerLengua5>().canTouch = false;
					cubes[i].GetComponent<HeadFollowLineControllerLengua5>().SetColorHeadStandar();
				}				
				if(cubes[i].transform.childCount > 0){
					foreach(Transform child in cubes[i].transform){					
						if(child.gameObject.name.Equals("answertext")){
							LeanTween.alpha(child.gameObject,0,0.5f).setEase(LeanTweenType.easeOutSine);
						}
					}
				}				
				
			}
		}
	}
	/// <summary>
	/// Cuts the rope under the pointer when the controller allows touches and the answer is not yet
	/// solved. The pointer is projected to the background's depth, the collider there is matched by
	/// name to a rope, and the rope is cut only if its index appears in answer.cortarletras.
	/// </summary>
	private void thereisrope(){
		if (!lvl1lengua5.rightLetris) {
			if (lvl1lengua5.controlTouchLimit) {
				if (cutletris) {
					Vector3 PositionTouch = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, levelpos.z));
					Vector2 mouseOver = new Vector2 (PositionTouch.x, PositionTouch.y);			
					
					
					if (Physics2D.OverlapPoint (mouseOver) != null) {
						for (int i = 0; i < ropes.Length; i++) {
							if (ropes [i] != null) {
								// The match is by object name, so rope names must stay unique.
								if (ropes [i].transform.name == Physics2D.OverlapPoint (mouseOver).transform.name) {
									for (int j = 0; j < answer.cortarletras.Count; j++) {
										if (i == answer.cortarletras [j]) {
											Instantiate (GEanimationCut,  ropes [i].transform.position, Quaternion.identity);
											Destroy (ropes [i]);
											
											// The cut's position in cortarletras becomes the group
											// and answer index of the word that ends at cube i.
											groupLetris = j;
											// Only the pass where g equals i does any work, so the
											// body runs once, for the cut cube.
											for(int g = 0; g < i+1; g++){
												if(g == i){
													// Cube i turns from a body letter into a head: it
													// gets the head sprite and a new
													// HeadFollowLineControllerLengua5 wired to the level
													// controller. It also gets a Head prefix, so name
													// checks treat it as a head, and loses its
													// LetrisBodyLengua5.
													cubes[i].GetComponent<SpriteRenderer>().sprite = letrisSprite[0];
													cubes[i].AddComponent<HeadFollowLineControllerLengua5>();
													cubes[i].GetComponent<HeadFollowLineControllerLengua5>().levelControllerLengua5 = lvl1lengua5;
													cubes[i].GetComponent<HeadFollowLineControllerLengua5>().lineFollowColliderLengua5 = lvl1lengua5.lineFollowColliderLengua5;
													cubes[i].GetComponent<HeadFollowLineControllerLengua5>().goToDraw = true;
													cubes[i].GetComponent<HeadFollowLineControllerLengua5>().waitDraw = true;
													cubes[i].GetComponent<HeadFollowLineControllerLengua5>().answerindex = groupLetris;
													cubes[i].GetComponent<HeadFollowLineControllerLengua5>().GEAlphaHeadLetris = GEAlphaHeadLetris;
													cubes[i].GetComponent<HeadFollowLineControllerLengua5>().SetColorHead();
													cubes[i].name = "Head" + cubes[i].name;
													Destroy(cubes[i].GetComponent<LetrisBodyLengua5>());
													// turno is the first index of this word: 0 for the
													// first cut, otherwise one past the previous cut.
													// With cortarletras [2, 5], cutting rope 5 gives
													// turno 3, so cubes 3 and 4 follow head 5.
													int turno = 0;
													if(groupLetris<answer.cortarletras.Count && groupLetris>0){								
														turno = answer.cortarletras[groupLetris-1];
														turno++;
													}
													if(i-turno>0){
														cubes[i].GetComponent<HeadFollowLineControllerLengua5>().geGroupLetris = new GameObject[i-turno];
														int number = turno;
														for(int f = 0; f < i - turno;f++){					
															myListLetrisLengua5[number].Group = groupLetris;
															cubes[i].GetComponent<HeadFollowLineControllerLengua5>().geGroupLetris[f] = cubes[number];
															// The first follower is the word's tail and gets the
															// tail sprite.
															if(f == 0){
																cubes[number].GetComponent<LetrisBodyLengua5>().tail = true;
																cubes[number].GetComponent<SpriteRenderer>().sprite = letrisSprite[2];
															}
															number++;
														}
													}else{
														// A head with no letters before it still gets a
														// one-slot array, left empty.
														cubes[i].GetComponent<HeadFollowLineControllerLengua5>().geGroupLetris = new GameObject[1];
													}
													cubes[i].GetComponent<HeadFollowLineControllerLengua5>().StopAnimationLetris();							
													myListLetrisLengua5[i].Group = groupLetris;
													RecolocateHeaderMain();
													// With more than two cuts, the letter after the cut
													// starts the next word and becomes its tail.
													if(answer.cortarletras.Count > 2 && i+1 < answer.letras.Count){
														cubes[i+1].GetComponent<LetrisBodyLengua5>().tail = true;
													}
												}
											}
											// Line drawing starts half a second after the cut.
											StartCoroutine(WaitForStartDrawLine(0.5f));	
										}
									}
									// The first rope with the hit collider's name ends the search,
									// whether or not that rope could be cut.
									break;
								}
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Regroups the letters behind the last cube, which SetAnswers made a head, when there are more
	/// than two cuts. number ends as the first index of the run at the end of the list that shares
	/// the last entry's group. existmoreletris records whether any entry before that run has
	/// another group. Example: groups [0,0,0,-1,-1] give number 3 and existmoreletris true.
	/// </summary>
	void RecolocateHeaderMain(){
		bool existmoreletris = false;
		if (answer.cortarletras.Count > 2) {
			int number = 0;
			int group = myListLetrisLengua5 [myListLetrisLengua5.Count - 1].Group;
			for(int i = myListLetrisLengua5.Count-1;i>-1;i--){ 
				if(group==myListLetrisLengua5[i].Group){
					number = i;
				}else{
					existmoreletris = true;	
					break;
				}
			}
			int position = myListLetrisLengua5.Count - 1;
			// If letters come before it, the last cube gets cubes number to position-1 as
			// followers, the first one marked as tail. When the cut just made is the
			// second-to-last one, these letters join the last group, Count-1.
			if(position - number>0){
				
				cubes[position].GetComponent<HeadFollowLineControllerLengua5>().geGroupLetris = new GameObject[(position - number)];
				
				int loop = number;
				for(int f = 0; f < position - number;f++){	
					if(groupLetris == answer.cortarletras.Count - 2){
						myListLetrisLengua5[loop].Group = answer.cortarletras.Count-1;
					}
					cubes[position].GetComponent<HeadFollowLineControllerLengua5>().geGroupLetris[f] = cubes[loop];
					if(f == 0){
						cubes[loop].GetComponent<LetrisBodyLengua5>().tail = true;
						cubes[loop].GetComponent<SpriteRenderer>().sprite = letrisSprite[2];
					}
					loop++;
				}
			}else{
				
				// On its own, the last cube has no followers and also gets a LetrisBodyLengua5
				// marked as tail, so it is both head and tail of its word.
				cubes[position].GetComponent<HeadFollowLineControllerLengua5>().geGroupLetris = new GameObject[0];
				cubes[position].GetComponent<HeadFollowLineControllerLengua5>().GEAlphaHeadLetris = GEAlphaHeadLetris;
				cubes[position].GetComponent<HeadFollowLineControllerLengua5>().SetColorHead();
				
				cubes[position].AddComponent<LetrisBodyLengua5>();
				cubes[position].GetComponent<LetrisBodyLengua5>().levelControllerLengua5 = lvl1lengua5;
				cubes[position].GetComponent<LetrisBodyLengua5>().tail = true;
			}
			// The last cube heads the last word, alone or not: it takes that word's index, and its
			// group with its letters.
			cubes[position].GetComponent<HeadFollowLineControllerLengua5>().answerindex = answer.cortarletras.Count - 1;
			if(groupLetris == answer.cortarletras.Count - 2){
				myListLetrisLengua5[position].Group = answer.cortarletras.Count-1;
			}
			// Group -1 marks letters that no cut has assigned yet.
			bool stopfollowLine = false;
			for(int go = 0; go < myListLetrisLengua5.Count; go++){
				if(myListLetrisLengua5[go].Group == -1){
					stopfollowLine = true;
					break;
				}
			}			
			// After the second-to-last cut, the last head is set to draw and its animation stops
			// half a second later. This happens only if no letter is left unassigned or if earlier
			// letters belong to another group.
			if (groupLetris == answer.cortarletras.Count - 2) {
				if (!stopfollowLine || existmoreletris) {
					StartCoroutine(WaitForStopHeadRoad(0.5f, cubes[position]));
				}
			}
		}
	}

	/// <summary>
	/// Waits sec seconds, then sets the given head to draw and stops its animation.
	/// </summary>
	IEnumerator WaitForStopHeadRoad( float sec, GameObject cubesAux){
		yield return new WaitForSeconds(sec);
		cubesAux.GetComponent<HeadFollowLineControllerLengua5>().goToDraw = true;
		cubesAux.GetComponent<HeadFollowLineControllerLengua5>().waitDraw = true;
		cubesAux.GetComponent<HeadFollowLineControllerLengua5>().StopAnimationLetris();
	}
	
	/// <summary>
	/// Lets the shared line follower start drawing after sec seconds.
	/// </summary>
	IEnumerator WaitForStartDrawLine( float sec){
		yield return new WaitForSeconds(sec);
		lvl1lengua5.lineFollowColliderLengua5.drawline = true;
	}

	/// <summary>
	/// Builds the chain: one cube per entry of answer.letras and one rope per gap. An empty string
	/// is a blank between words; its cube is hidden and raises groupLetris, so the next word gets
	/// the next group. Example: s,o,l,blank,m,a,r makes cube 2 the head of followers 0 and 1, and
	/// cube 6 the head of 4 and 5, with groups 0,0,0,1,1,1,1 when groupLetris starts at 0.
	/// </summary>
	private void SetAnswers(){
		cubes = new GameObject[answer.letras.Count];
		ropes = new GameObject[answer.letras.Count-1];
		bool endofword = false;
		bool starofword = false;
		bool blankspace = false;
		int countletras = 0;
		List<string> myletras = new List<string>();
		// In cut mode with several cuts, letters start in group -1 until cuts assign them.
		if (answer.cortarletras.Count > 1 && cutletris) {
			groupLetris = -1;
		}
		for (int i = 0; i < answer.letras.Count; i++) {
			cube = (GameObject)Instantiate(geAnswerLevel1);
			// A rope object is made for every letter, but only those before the last get a sprite,
			// a collider and a slot in ropes.
			rope = new GameObject();
			starofword = false;
			blankspace = false;
			if(answer.letras[i].Equals(string.Empty)){
				blankspace = true;
			}
			if(i!=answer.letras.Count-1){
				if(answer.letras[i + 1].Equals(string.Empty)){
					endofword = true;
				}else if(!answer.letras[i].Equals(string.Empty) && endofword && !blankspace){
					starofword = true;	
					endofword = false;
					countletras = i;
				}
				
			}else if(i==answer.letras.Count-1){
				endofword = true;
			}
			
			// creatingwords receives endofword and starofword as its head and tail flags.
			creatingwords(i,cube,rope,answer,endofword,starofword);
			// myletras collects the current word's letters, including the one just placed.
			if (!blankspace) {
				myletras.Add(answer.letras[i]);
			}else{
				myletras.Clear();
			}
			
			if(i == answer.letras.Count - 1 || endofword){
				if (!blankspace) {
					
					cube.name = "Head" + cube.name;
					cube.AddComponent<HeadFollowLineControllerLengua5>();
					
					// The head's followers are cubes countletras to i-1, and textGroup gets the
					// word's letters from the head back to the first.
					cube.GetComponent<HeadFollowLineControllerLengua5>().geGroupLetris = new GameObject[i-countletras];
					int number = countletras;
					for(int j = 0; j < i - countletras;j++){						
						cube.GetComponent<HeadFollowLineControllerLengua5>().geGroupLetris[j] = cubes[number];
						number++;
					}
					for(int letra = myletras.Count - 1; letra >= 0; letra-- ){					
						cube.GetComponent<HeadFollowLineControllerLengua5>().textGroup.Add(myletras[letra]);
					}					
					// The head's answer index is its word's group.
					cube.GetComponent<HeadFollowLineControllerLengua5>().answerindex = groupLetris;
					cube.GetComponent<HeadFollowLineControllerLengua5>().levelControllerLengua5 = lvl1lengua5;
					cube.GetComponent<HeadFollowLineControllerLengua5>().lineFollowColliderLengua5 = lvl1lengua5.lineFollowColliderLengua5;
					cube.GetComponent<HeadFollowLineControllerLengua5>().GEAlphaHeadLetris = GEAlphaHeadLetris;
					
				}
			}
			if (endofword) {
				myletras.Clear();
			}
			// Every cube except the last is a body letter.
			if(i != answer.letras.Count - 1){
				cube.AddComponent<LetrisBodyLengua5>();
				cube.GetComponent<LetrisBodyLengua5>().levelControllerLengua5 = lvl1lengua5;				
				// The first letter of each word is its tail, which reports the word in its burrow.
				if(i == 0 || starofword){
					cube.GetComponent<LetrisBodyLengua5>().tail = true;
				}
			}			
			if(answer.letras[i].Equals(string.Empty)){				
				cube.SetActive(false);
				groupLetris++;
			}
			LetrisLengua5 letrisLengua5 = new LetrisLengua5 ();
			letrisLengua5.Group = groupLetris;
			myListLetrisLengua5.Add(letrisLengua5);
		}
		// Later letters draw on top, from sorting order 50 upward.
		for(int i = 0; i< cubes.Length; i++){
			cubes[i].GetComponent<SpriteRenderer>().sortingOrder =50 + i;
		}
		// The letters are shown, in touch mode with the words touchable; in cut mode the uncut chain is all group 0.
		ShowText (string.Empty);
		// Runs after building, so the whole chain moves with wordgo.
		PlaceToStartPosition ();
	}
	/// <summary>
	/// Names, places and skins cube i, and for every index but the last builds rope i to its right.
	/// Positions are set before parenting: cube 0 at x 0.2, rope 0 at 0.41, cube 1 at 0.65, then
	/// each rope 0.2 right of its cube and each cube 0.2 right of the rope before it. Sprite 2
	/// marks a word's first letter, sprite 0 its last, and sprite 1 the others.
	/// </summary>
	private void creatingwords(int i,GameObject cube,GameObject rope,JugadaRespuestasLengua5 answerAux,bool head, bool tail){
			
			cube.name = "cube["+i+"]";
			cube.AddComponent<BoxCollider2D>();
			BoxCollider2D boxcol = (BoxCollider2D)cube.GetComponent("BoxCollider2D");
			if (i == 0) {
				cube.transform.localPosition = new Vector2 (distancebox.x, 0);
			} else if (i == 1) {
				cube.transform.localPosition = new Vector2 (0.45f+distancebox.x, 0);
			} else {
				cube.transform.localPosition = new Vector2 (ropes[i-1].transform.position.x+distancebox.x, 0);
			}
			cube.AddComponent<Rigidbody2D>();
			// Kinematic, so physics does not move the cubes; Update places them directly.
			cube.transform.rigidbody2D.isKinematic = true;
			SpriteRenderer sp = (SpriteRenderer)cube.GetComponent("SpriteRenderer");				
			if (i == 0 || tail) {
				sp.sprite = letrisSprite[2];
			}else if(i == answerAux.letras.Count - 1 || head){
				sp.sprite = letrisSprite[0];
			} else {
				sp.sprite = letrisSprite[1];
			}
			cubes [i] = cube;
			if(i!=answerAux.letras.Count-1){
				rope.name="rope["+i+"]";
				if (i == 0) {
					rope.transform.localPosition = new Vector2 ((0.21f+distancebox.x), 0);
				} else {
					rope.transform.localPosition = new Vector2 ((cubes[i].transform.position.x+distancebox.x), 0);
				}
				rope.AddComponent<SpriteRenderer>();
				SpriteRenderer spropes = (SpriteRenderer)rope.GetComponent("SpriteRenderer");			
				spropes.sprite = ropesprite;
				spropes.sortingOrder = -2;
				rope.AddComponent<Rigidbody2D>();
				rope.transform.rigidbody2D.isKinematic = true;
				rope.AddComponent<BoxCollider2D>();
				ropecol= (BoxCollider2D)rope.GetComponent("BoxCollider2D");
				ropes [i] = rope;
				// Each rope's alpha pulses towards 0.5 and back without end.
				LeanTween.alpha(rope,0.5f,0.5f).setLoopPingPong().setRepeat(-1);
			}
			if(cubes[i].transform.childCount > 0){
				foreach(Transform child in cubes[i].transform){					
					if(child.gameObject.name.Equals("answertext")){
						GETextAnswer = child.gameObject;
						GETextAnswer.GetComponent<TextMesh>().text = answerAux.letras[i];
						GETextAnswer.GetComponent<TextMesh>().fontSize = 45;
						cube.transform.localScale = new Vector2(0.3f,0.3f); // depende mucho del fontsize
						boxcol.size = new Vector2 (1, 1);
						// At a scale of 0.05 by 0.3, the rope's 4 by 3 collider covers 0.2 by 0.9
						// world units.
						rope.transform.localScale = new Vector2 (0.05f,0.3f);
						ropecol.size = new Vector2 (4, 3);
						
					}
				}
			}							
			// Parenting keeps world positions, so the layout stays as placed and later moves with
			// wordgo.
			cube.transform.parent = wordgo.transform;
			rope.transform.parent = wordgo.transform;
	}

	/// <summary>
	/// Puts the chain's parent left of the screen by 0.044 viewport widths per letter, measured at
	/// the background's depth; 7 letters give viewport x -0.308. Height and depth come from the
	/// controller's GELetrisPosition.
	/// </summary>
	private void PlaceToStartPosition(){
		Vector3 loadimg = Camera.main.ViewportToWorldPoint(new Vector3(0.044f*answer.letras.Count*-1, 0.5F, distance));
		wordgo.transform.position = new Vector3 (loadimg.x, lvl1lengua5.GELetrisPosition.transform.position.y , lvl1lengua5.GELetrisPosition.transform.position.z);
	}
	/// <summary>
	/// Freezes every head, found by its Head name prefix, and stops it moving; StartAllAnimation
	/// reverses this.
	/// </summary>
	public void StopAllAnimations(){

		for(int i =0;i<cubes.Length;i++){
			if(cubes[i].gameObject.name.StartsWith("Headcube")){
				cubes[i].GetComponent<HeadFollowLineControllerLengua5>().StopAnimationLetris();
				cubes[i].GetComponent<HeadFollowLineControllerLengua5>().canMove = false;
			}
		}
	}
	public void StartAllAnimation(){
		for(int i =0;i<cubes.Length;i++){
			if(cubes[i].gameObject.name.StartsWith("Headcube")){
				cubes[i].GetComponent<HeadFollowLineControllerLengua5>().StartAnimationLetris();
				cubes[i].GetComponent<HeadFollowLineControllerLengua5>().canMove = true;
			}
		}
	}
	/// <summary>
	/// Destroys every head along with its followers, then the parent and this object. A destroy
	/// effect spawns at each remaining follower of heads not set to draw. If SetAnswers never ran,
	/// the cubes are skipped.
	/// </summary>
	public void DestroyAll(){
		if (cubes != null) {
			for (int i =0; i < cubes.Length; i++) {
				if(cubes[i]!=null && cubes[i].GetComponent<HeadFollowLineControllerLengua5>() != null){
					for(int j =0; j<cubes[i].GetComponent<HeadFollowLineControllerLengua5>().geGroupLetris.Length;j++){
						if(cubes[i].GetComponent<HeadFollowLineControllerLengua5>().geGroupLetris[j]!=null && !cubes[i].GetComponent<HeadFollowLineControllerLengua5>().goToDraw){
							Instantiate (GEEffectDetroy,  cubes[i].GetComponent<HeadFollowLineControllerLengua5>().geGroupLetris[j].transform.position, Quaternion.identity);
						}
						Destroy(cubes[i].GetComponent<HeadFollowLineControllerLengua5>().geGroupLetris[j]);
					}
					Destroy(cubes[i]);
				}					
			}
		}
		Destroy (wordgo);
		Destroy (this.gameObject);
	}
}
