/*
 * Spawns one answer fruit for a word, spins the hippo group and reports hits and misses to the
 * level. Start caches scene objects and links each hippo back to this instance. Each frame, while
 * lvl1lengua2.startGame is true, Update builds the fruit once and removes it and itself when
 * destroyword is raised. When startGame turns false, it removes both and calls finishgame.
 */
using UnityEngine;

public class Distribution : MonoBehaviour {
	public Level1Lengua2 lvl1lengua2;
	public bagtrigger bgtr;
	public Throw th;
	public bool leveleasy=false;
	public bool hippofaster=false;
	public bool destroyword = false;
	public string word;
	public int acentuacion;
	public GameObject geAnswerLevel1;
	private GameObject GETextAnswer;
	public Vector3 levelpos;
	
	private Vector3 bag;
	public GameObject bagpos;
	private Vector3 h1,h2,h3,h4;
	private bool create;
	
	public GameObject fruit;
	private Vector2 mouse1;
	public Transform pickobj;
	private RaycastHit2D hit;
	private GameObject hippos;
	public SpringJoint2D spring;
	public Sprite [] fruitSprite;
	public float animvelocity=100;

	// Use this for initialization
	void Start () {
	
		GameObject temp = GameObject.Find("fondo_level2");
		// Offset of the level background from the camera.
		levelpos = temp.transform.position  - Camera.main.transform.position;
		
		bagpos = GameObject.Find("bag");
		bag = bagpos.transform.position;		
		bgtr = bagpos.GetComponent<bagtrigger>();
		
		hippos = GameObject.Find("hippos");
		// The 1.2 multiplier is applied once, before any rotation, so hippofaster must be set
		// before Start runs.
		if(hippofaster){animvelocity = animvelocity*1.2f;}
		if(hippos.transform.childCount > 0) { 
			// Each hippo trigger gets this instance as distr and has its thought bubble
			// initialised.
			foreach (Transform child in hippos.transform) {
			child.GetComponent<HipposTrigger>().distr=this;
			child.GetComponent<HipposTrigger>().GOPensamiento.GetComponent<PensamientoHipopotamoLengua2>().Init();
            } 
		} 
	
	}
	
	// Update is called once per frame
	void Update () {
		if(lvl1lengua2.startGame){
			// Turns the whole hippo group about the z axis at animvelocity degrees per second, so
			// the default of 100 is about 120 with hippofaster.
			hippos.transform.Rotate(Vector3.forward * Time.deltaTime * animvelocity);
			// The create flag keeps the fruit from being built again on later frames.
			if(!create){ SetAnswer(word); create = true;}
			// The flag is cleared before the teardown calls, so the removal runs only once per
			// request.
			if(destroyword){destroyword = false;
				lvl1lengua2.DestroyWordLevel2();
				Destroy(fruit);
				Destroy(this.gameObject);
				}
		}else{
			Destroy(fruit);
			Destroy(this.gameObject);
			lvl1lengua2.finishgame();
		}
	}
	
	public void PlayFX(string Name)
    {
		lvl1lengua2.AudioManager.PlayFX(Name);
	}
	
	void SetAnswer(string word)
    {
		Answer temp = new Answer();
		temp.setAnswer(word);
		temp.setAnswerIndex(0);
		fruit = (GameObject)Instantiate(geAnswerLevel1);
		creatingword(fruit, word);
	}
	
	void creatingword(GameObject fruit, string word)
	{
		fruit.name = "fruit";
		fruit.AddComponent<CircleCollider2D>();
		fruit.AddComponent<Rigidbody2D>();
		fruit.AddComponent<SpringJoint2D>();
		// Throw gets this instance through dist and the word's acentuacion value.
		fruit.AddComponent("Throw");
		th = fruit.GetComponent<Throw>();
		th.GetComponent<Throw>().acentuacion =acentuacion;
		th.GetComponent<Throw>().dist = this;
		CircleCollider2D cl = fruit.GetComponent<CircleCollider2D>();
		cl.radius = 1.56f;
		fruit.rigidbody2D.isKinematic = false;
		fruit.rigidbody2D.drag = 0;
		fruit.rigidbody2D.mass = 0.5f;
		fruit.rigidbody2D.angularDrag = 0.05f;
		// With gravity at zero the fruit only moves by forces and the spring.
		fruit.rigidbody2D.gravityScale = 0;	
		spring =  fruit.GetComponent<SpringJoint2D>();
		fruit.transform.position = new Vector2(bag.x,bag.y);
		// The spring anchors at the bag position, but it stays disabled until something enables
		// it.
		spring.connectedAnchor = fruit.transform.position;
		spring.distance=0.2f;
		spring.dampingRatio = 1;
		spring.frequency = 8;
		spring.enabled = false;
		
		int randfruit =Random.Range(0,fruitSprite.Length);
		SpriteRenderer renderer = (SpriteRenderer)fruit.GetComponent("SpriteRenderer");
		renderer.sortingOrder= -7;
		renderer.sprite = fruitSprite[randfruit];
		
		if(fruit.transform.childCount > 0) { 
			foreach (Transform child in fruit.transform) { 
				if(child.gameObject.name.Equals("answertext"))
				{
					GETextAnswer = child.gameObject;
					GETextAnswer.GetComponent<TextMesh>().text = Utils.getInstance().ResolveTextSize(word,20);
					
					// Font size depends on word length: under 6 characters gives 30, 6 to 8 gives
					// 20, 9 to 12 gives 14, and longer gives 12. For example, a 7-letter word gets
					// 20.
					if(word.Length < 6)
					{
					  GETextAnswer.GetComponent<TextMesh>().fontSize = 30;
					}
					else if(word.Length>= 6 && word.Length <= 8)
					{
					  GETextAnswer.GetComponent<TextMesh>().fontSize = 20;
					}
					else if(word.Length > 8 && word.Length <= 12)
					{
					  GETextAnswer.GetComponent<TextMesh>().fontSize = 14;
					}
					else
					{
					  GETextAnswer.GetComponent<TextMesh>().fontSize = 12;
					}
					
					GETextAnswer.AddComponent("Reubicador");
				} 
            } 
		}
		fruit.transform.localScale = new Vector3(0f,0f,0f);
		// Grows the fruit from zero scale to 0.5 over 0.4 seconds.
		iTween.ScaleTo(fruit, iTween.Hash("scale", new Vector3(0.5f,0.5f,0.5f),"time", 0.4f, "onUpdate", "UpdateSize", "easeType", iTween.EaseType.easeOutSine));
	}
	


	/// <summary>
	/// Ignored while the level is waiting to finish. Otherwise it plays the hit sound and counts a
	/// correct answer.
	/// </summary>
	public void Yeah(){
		if(!lvl1lengua2.waitToFinish){
			lvl1lengua2.AudioManager.PlayFX("Hit");
			lvl1lengua2.Correct();
		}
	}
	/// <summary>
	/// Ignored while the level is waiting to finish. Otherwise it reports a failure to the level.
	/// </summary>
	public void Buu(){
		if(!lvl1lengua2.waitToFinish){
			lvl1lengua2.Fail(true);
		}
	}
}
