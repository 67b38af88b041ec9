/*
 * When an object named "fruit" enters this trigger, the hippo plays its eat animation and sound,
 * and the fruit is shrunk and moved to TragarPoint and parented here. After 0.7 s, the comer
 * coroutine checks thr.acentuacion against the range tied to this object's name. It then either
 * calls distr.Yeah or spits the fruit back to distr.bagpos and calls distr.Buu. The control flag
 * ignores further fruit until 0.5 s after that verdict.
 */
using UnityEngine;
using System.Collections;

public class HipposTrigger : MonoBehaviour {
	
	public Throw thr;
	public Distribution distr;
	bool control;
	public GameObject TragarPoint;
	
	public GameObject GOPensamiento;
	Animator animatorhead;
	
	void Start(){
		// Only a child named "hipposhead" supplies animatorhead. Without one it stays null, and
		// the Eat and Vomit triggers are skipped.
		if(this.gameObject.transform.childCount > 0){
			foreach(Transform t in this.gameObject.transform){
				if(t.gameObject.name == "hipposhead"){
					animatorhead = t.GetComponent<Animator>();
				}
					
			}
		}
	}
	
	void OnTriggerEnter2D(Collider2D col){
        
		if(!control && col.transform.name == "fruit"){
			
			control = true;
			if(animatorhead != null)
				animatorhead.SetTrigger("Eat");	
			distr.PlayFX("Comer");
			iTween.ScaleTo(col.gameObject, iTween.Hash("scale", new Vector3(0,0,0), "time", 0.4f, "onUpdate", "UpdateSize", "easeType", iTween.EaseType.easeOutSine));
			iTween.MoveTo(col.gameObject, iTween.Hash("position", TragarPoint.transform.position, "time", 0.7f, "onUpdate", "UpdateSize", "easeType", iTween.EaseType.easeOutSine));
			StartCoroutine(comer(0.7f,col));
		}
	}
	
	public void DesactivarPensamiento(){
		GOPensamiento.GetComponent<PensamientoHipopotamoLengua2>().Desactivar();
	}
	
	IEnumerator comer(float sec, Collider2D col){
		
		// Kinematic keeps physics from pulling the fruit off its tween, and parenting makes it
		// follow the hippo.
		if(col != null) col.transform.rigidbody2D.isKinematic = true;
		if(col != null) col.transform.parent = this.gameObject.transform;
		yield return new WaitForSeconds(sec);
		// Accepted ranges are h1 below 24, h2 24–47, h3 48–66, and h4 67–82, with h4 only when not
		// leveleasy. For example, 30 on "h2" is accepted, but on "h1" it is spat out.
		if(thr.acentuacion < 24 && this.gameObject.name.Equals("h1")){
			distr.destroyword = true;
			distr.Yeah();
		}
		else if(thr.acentuacion > 23  && thr.acentuacion < 48 && this.gameObject.name.Equals("h2")){
			distr.destroyword = true;
			distr.Yeah();
		}
		else if(thr.acentuacion > 47  && thr.acentuacion < 67 && this.gameObject.name.Equals("h3")){
			distr.destroyword = true;
			distr.Yeah();
		}
		else if(!distr.leveleasy && thr.acentuacion > 66  && thr.acentuacion < 83 && this.gameObject.name.Equals("h4")){
			distr.destroyword = true;
			distr.Yeah();
		}
		else{
			if(animatorhead != null)
				animatorhead.SetTrigger("Vomit");	
			// The fruit is unparented before being placed back at TragarPoint's world position.
			if(col != null) col.transform.parent = null;
			if(col != null)col.transform.position = TragarPoint.transform.position;
			if(col != null)iTween.ScaleTo(col.gameObject, iTween.Hash("scale", new Vector3(0.4f,0.4f,0), "time", 0.5f, "onUpdate", "UpdateSize", "easeType", iTween.EaseType.easeOutSine));
			if(col != null)iTween.MoveTo(col.gameObject, iTween.Hash("position", distr.bagpos.transform.position, "time", 0.5f, "onUpdate", "UpdateSize", "easeType", iTween.EaseType.easeOutSine));
			
			distr.PlayFX("Vomitar");
			distr.Buu();
			thr.fruitout = false;
		}
		
		StartCoroutine(SetControl());
	}
	
	IEnumerator SetControl(){
		
		yield return new WaitForSeconds(0.5f);
		control = false;
		
	}
}
