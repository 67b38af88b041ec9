/*
 * Drives one basket: it shows its current value on a text label that faces the camera, and a click
 * ejects the ball it holds through the ball's FailMove. The `ball` field is shared with
 * BallControllerMatematicas1, which clears it when a ball leaves or fails.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BasketControllerMatematicas1 : MonoBehaviour
{
	public int valueBasket;
	public GameObject textValue;
	public GameObject ball;
	public bool showValue = true;


	private Vector3 PrevPosition;
	private Color PrevColorText;
	

	void Start()
	{

			if (textValue != null) 
			{
				// Saves the label colour so it can be restored after being hidden while the basket
				// moves.
				PrevColorText = textValue.GetComponent<TextMesh>().color;

			}

	}

	void OnMouseDown()
	{
				
		// Clicking a filled basket sends its ball home and empties the basket.
		if(ball != null)
		{
			ball.GetComponent<BallControllerMatematicas1>().FailMove();
			ball = null;
			valueBasket = 0;
		}
		

		
	}

	void Update()
	{



		if (showValue) 
		{
			if(textValue != null)
			{	
				textValue.GetComponent<TextMesh>().text = valueBasket.ToString();
			}
		}
		else
		{
			

		}

		transform.LookAt (transform.position + ((Component)Camera.main).transform.rotation * Vector3.forward,((Component)Camera.main).transform.rotation * Vector3.up);

		//ANIMACION DE SALIDA Y ENTRADA DEL TEXTO
		if (textValue != null) 
		{
			// The label is made fully transparent on any frame where the basket moved since the
			// last frame, and it shows again once the basket stops.
			if (PrevPosition != transform.position) 
			{
				textValue.GetComponent<TextMesh>().color = new Color(0,0,0,0);
			}
			else
			{
				textValue.GetComponent<TextMesh>().color = PrevColorText;
			}
		}

		PrevPosition = transform.position;
	}

	public void setValue(int v)
	{
		valueBasket = v;
	}

	public int getValue()
	{
		return valueBasket;
	}
	
	public void SetShowValue(bool show)
	{
		showValue = show;
	}

	public void Reset()
	{
		StartCoroutine(WaitForReset());
	}

	IEnumerator WaitForReset()
	{
		// The short delay runs the reset after work done in the same frame.
		yield return new WaitForSeconds(0.05f);
		ball = null;
		valueBasket = 0;
			
	}
}
