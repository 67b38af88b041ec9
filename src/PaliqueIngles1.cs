/*
 * Shows and hides a speech bubble by scale and animation. It starts at zero scale so it is hidden
 * until opened.
 */
using UnityEngine;
using System.Collections;

[AddComponentMenu("Scripts/Menu/Hints/PaliqueIngles1")]
public class PaliqueIngles1 : MonoBehaviour 
{
	public TextMesh Texto;
	
	void Start () 
	{
		transform.localScale = new Vector3(0,0,0);
	}
	
	void Update () 
	{
	
	}
	
	/// <summary>
	/// The text appears one second later, together with the opening animation.
	/// </summary>
	public void MostrarMensaje(string Mensaje)
	{
		StartCoroutine(Espera(1.0f, Mensaje));
				
	}
	
	IEnumerator Espera(float sec, string mensaje)
    {
        yield return new WaitForSeconds(sec);
        animation.Play("GloboPaliqueAbre");
		this.Texto.text = mensaje;
    }
	
	/// <summary>
	/// Always clears the text. With close false, the closing animation plays only if the bubble is
	/// visible (scale x above 0). With close true, the bubble collapses to zero scale at once.
	/// </summary>
	public void OcultarMensaje(bool close)
	{
		Texto.text = string.Empty;
		if (!close)
		{
			if( transform.localScale.x > 0 )
			{
				animation.Play("GloboPaliqueCierra");
			}
		}else
		{
            transform.localScale = new Vector2(0, 0);
		}
	}
	
	/// <summary>
	/// Clears the text and makes the bubble's sprite fully transparent.
	/// </summary>
	public void OcultarTodo()
	{
		Texto.text = string.Empty;
		GetComponent<SpriteRenderer>().color = new Color(255f,255f,255f,0f);
	}
}
