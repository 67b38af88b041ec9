/*
 * Shows the current word with its first score letters in lime and the rest in white, drawn by
 * OnGUI inside the screen rectangle spanned by two scene markers. Start must run first to turn the
 * markers into screen points, and Update rebuilds the rich text each frame before it is drawn.
 */
using UnityEngine;
using System;

public class ScoreLengua1 : MonoBehaviour
{
	// Var with the current score
	public int score;
	// GUI skin in the inspector
	public GUISkin guiSkin;
    
    //word of the actual level
    public string word = string.Empty;
    
    //gui vars
    private FormattedLabel fLabel;
    private string RichText;
    public Font font;
    private Vector3 ArribaIzq;
    private Vector3 AbajoDer;
    
    //use this for initialization
	void Start ()
	{
        String text = string.Empty;        
		fLabel = new FormattedLabel(Screen.width, text);
        Transform t = GameObject.Find("MarcaTopLeft").transform;
        ArribaIzq = Camera.main.WorldToScreenPoint(t.position);
        
        t = GameObject.Find("MarcaBotRight").transform;
        AbajoDer = Camera.main.WorldToScreenPoint(t.position);
        
        RichText = string.Empty;
        fLabel.text = string.Empty;
	}

	// Update is called once per frame
	void Update ()
	{        
        if ( word.Length != 1 )
        {
            fLabel.text   = "[HA C][c FFFFFFFF] [FS 72]" + word.Substring(0, score) + "[C ff8e00FF]" + word.Substring(score, word.Length - score) + "\n";
            // Score must stay between 0 and the word length or Substring throws; for "CASA" with
            // score 1 this gives a lime "C" followed by a white "ASA".
            RichText = "<color=lime>" + word.Substring(0, score) + "</color><color=white>" + word.Substring(score, word.Length - score) + "</color>";
        }
        else
        {
            fLabel.text = "[HA C][c FFFFFFFF] [FS 72]" + word.Substring(0) + "\n";
            RichText = "<color=white>" + word.Substring(0) + "</color>";
        }
	}
    
    void OnGUI()
    {
        GUI.skin.label.margin.left = 0;
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        GUI.skin.label.fontSize = (int)(ArribaIzq.y - AbajoDer.y - 5.0f );
        GUI.skin.label.font = font;        
        GUI.skin.label.richText = true;
        // Screen points count y from the bottom while GUI rects count from the top, hence
        // Screen.height minus the top marker's y.
        Rect r = new Rect(ArribaIzq.x, Screen.height - ArribaIzq.y, AbajoDer.x - ArribaIzq.x, ArribaIzq.y - AbajoDer.y);
        GUI.Label(r, RichText);
    }
}
