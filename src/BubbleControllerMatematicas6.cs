/*
 * Shows one answer bubble whose value may be written as base^power. Start puts the base in
 * valueObject and any power in valueObject2 with BubblePotencia active, shrinks fonts for values
 * over five characters, and starts a pulsing scale tween. Contact with anything whose name starts
 * with neither Star nor Nave kills it. Bullets are also destroyed, but only while the bubble is
 * left of the right screen edge.
 */
using UnityEngine;

public class BubbleControllerMatematicas6 : MonoBehaviour {
	public LevelControllerMatematicas6 level;
	public Sprite[] sprites;
	public string value; 
	public GameObject valueObject; 
	public GameObject valueObject2; 
	public GameObject BubblePotencia; 
	public GameObject GEEffectDie;

	private float distance;
	private Vector3 right;

	private void Start () {
		GameObject background = GameObject.Find("fondo_level");
		// right is the world point at the right screen edge, taken at the background's depth.
		distance = background.transform.position.z - Camera.main.transform.position.z;
		right = Camera.main.ViewportToWorldPoint(new Vector3(1.0f, 0.5f, distance));

		// Example: "2^3" splits into ["2","3"]; a value without ^ gives one element, so val[0]
		// always exists.
		string[] val = value.Split('^');
		valueObject.GetComponent<TextMesh>().text = val[0];
		if(value.Length > 5){
			valueObject.GetComponent<TextMesh>().fontSize = 15;
			valueObject.transform.localPosition = new Vector3(valueObject.transform.localPosition.x, -0.4425625f, valueObject.transform.localPosition.z);
			valueObject2.GetComponent<TextMesh>().fontSize = 15;
		}

		if(val.Length > 1){
			BubblePotencia.SetActive(true);
			// With a power, the base font becomes 15 even for short values, and the power's font
			// becomes 37, replacing the 15 set above.
			valueObject.GetComponent<TextMesh>().fontSize = 15;
			valueObject2.GetComponent<TextMesh>().text = val[1];
			valueObject2.GetComponent<TextMesh>().fontSize = 37;
		}else{
			BubblePotencia.SetActive(false);
			valueObject2.GetComponent<TextMesh>().text = string.Empty;
		}

		LeanTween.scale(this.gameObject, new Vector3(0.9f*this.transform.localScale.x, 0.9f*this.transform.localScale.y, 0), 0.5f).setLoopPingPong().setEase(LeanTweenType.easeOutQuad);
	}

	public void Die(){
		// The sound only plays when the bubble lies left of the right screen edge.
		Vector3 left = this.transform.position;
		if(left.x < right.x){
			level.audioManager.PlayFX("ExplosionBurbuja");	
		}
		Instantiate(GEEffectDie, this.transform.position, Quaternion.identity);
		Destroy(this.gameObject);
	}

	private void OnCollisionEnter2D(Collision2D collision){
		if(!collision.collider.name.StartsWith("Star") && !collision.collider.name.StartsWith("Nave")){
			this.Die();
		}

		if(collision.collider.name.StartsWith("Bullet")){
			Vector3 left = this.transform.position;
			if(left.x < right.x){
				collision.gameObject.GetComponent<bulletControllerMatematicas6>().Die();
			}
		}
	}

	private void OnTriggerEnter2D(Collider2D collision){
		if(!collision.name.StartsWith("Star") && !collision.name.StartsWith("Nave")){
			this.Die();
		}

		if(collision.name.StartsWith("Bullet")){
			Vector3 left = this.transform.position;
			if(left.x < right.x){
				collision.gameObject.GetComponent<bulletControllerMatematicas6>().Die();
			}
		}
	}
}
