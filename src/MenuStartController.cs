/*
 * Draws a modal tutorial menu over the game with Unity's immediate-mode GUI. Start works out a
 * scale that maps a fixed design size onto the screen, builds a translucent dark overlay texture,
 * lays out button rectangles inside a 2048 by 1536 panel and starts looping LeanTween pulses on
 * them. RenderMenu draws the overlay, panel, page text, page image and the play, previous and next
 * buttons, and only does so while the static _enabledMenu flag is set. The page shown is
 * positionRead, which GetText, GetImage and GetCountTutorial resolve against the per-level arrays
 * picked by GameController.GetLevelActive().
 */
using UnityEngine;

public class MenuStartController : MonoBehaviour
{
    public GUISkin guiSkin;
    public GUISkin guiSkinPlay;
    public GUISkin guiSkinNext;
    public GUISkin guiSkinPrevious;
    private GUIStyle guiStylebuttonPlay;
    private GUIStyle guiStylebuttonNext;
    private GUIStyle guiStylebuttonPrevious;

	public Texture backGroundTexture;

	public GameObject backGround;
	/// <summary>
	/// Horizontal shift, in design units, that recenters the panel when the screen aspect differs
	/// from the design aspect; it stays 0 when the aspects match.
	/// </summary>
	private float factorCorreccionCentro;
	private float anchoimagen;
	private Vector3 scale;

	public bool englishLanguage = false;

	private MenuGames MenuLinked;

    /// <summary>
    /// Static, so showing or hiding the menu applies to every instance; RenderMenu draws nothing
    /// while it is false.
    /// </summary>
    public static bool _enabledMenu = false;

    private Texture2D FondoOscuro;

    //tutorial graphics
    public Texture2D[] helpImageAlt;

    //buttons menu
    private LTRect bRect;
    private LTRect Elegir1;
    private LTRect Elegir2;
    private LTRect lNext;
    private LTRect lPrevious;
    private Rect rButtonOrigin;
    private int Ancho;
    private int Alto;
    private int X;
    private int Y;

	public Texture2D[] helpImagelevel1;
	public Texture2D[] helpImagelevel2;
	public Texture2D[] helpImagelevel3;
	public Texture2D[] helpImagelevel4;
	public Texture2D[] helpImagelevel5;

	/// <summary>
	/// Index of the tutorial page on screen; the same index selects both the message and the help
	/// image of the active level.
	/// </summary>
	private	int positionRead = 0;

	public	string[] messagelevel1 = new string[] {"INTRODUCCION AL INGLÉS","ELIGE LA RESPUESTA CORRECTA","HAZ LA SUMA CORRECTA","LA SUMA Y LA RESTA DEBEN TENER EL MISMO RESULTADO"};
	/// <summary>
	/// A single empty entry gives these levels a page count of 1, so they show one blank page and
	/// never a next button.
	/// </summary>
	public	string[] messagelevel2 = new string[] {string.Empty};
	public	string[] messagelevel3 = new string[] {string.Empty};
	public	string[] messagelevel4 = new string[] {string.Empty};
	public	string[] messagelevel5 = new string[] {string.Empty};

    // Use this for initialization
    void Start()
    {
        //determina que es necesario para mantener pantalla completa
        float anchoPantalla = Screen.width;
        float altoPantalla = Screen.height;
        float ratio = altoPantalla / anchoPantalla;
        float ratioBase = MenuManager.originalHeight / MenuManager.originalWidth;
        // On an aspect mismatch the height is fitted exactly and the width follows by the same
        // factor, so scale.x equals scale.y. For example, a 2048 by 1536 design on a 1920 by 1080
        // screen gives anchoimagen 1440 and both scales 0.703125. The factor is then (1440 - 1920)
        // / 2 / 0.703125, about -341.3.
        if (ratio != ratioBase)
        {
            anchoimagen = MenuManager.originalWidth * altoPantalla / MenuManager.originalHeight;
            scale.x = anchoimagen / MenuManager.originalWidth; //calculate hor scale
            scale.y = altoPantalla / MenuManager.originalHeight;

            factorCorreccionCentro = (anchoimagen - Screen.width) / 2 / scale.x;

            scale.z = 1;
        }
        else
        {
            // Matching aspect: each axis scales on its own and the centering factor keeps its
            // default of 0.
            scale.x = anchoPantalla / MenuManager.originalWidth;
            scale.y = altoPantalla / MenuManager.originalHeight;
            scale.z = 1;
        }
		MenuLinked = GameObject.Find ("_MenuGames").GetComponent<MenuGames> ();

        // Fills a 128 by 128 texture with black at 40% alpha. Apply uploads the SetPixel changes,
        // and RenderMenu stretches the texture over the view to dim the game.
        FondoOscuro = new Texture2D(128, 128);
        for (int y = 0; y < FondoOscuro.height; ++y)
        {
            for (int px = 0; px < FondoOscuro.width; ++px)
            {
                Color color = new Color(0.0f, 0.0f, 0.0f, 0.4f);
                FondoOscuro.SetPixel(px, y, color);
            }
        }
        FondoOscuro.Apply();

        Ancho = 2048;
        Alto = 1536;

        //image menu
        X = (int)(MenuManager.originalWidth * 0.5f - factorCorreccionCentro - 1024);
        Y = (int)(MenuManager.originalHeight / 2 - 768);

        // Kept apart from bRect so Stars can rebuild the play button from this fixed origin after
        // tweens have moved bRect.
        rButtonOrigin = new Rect(X + 924, Y + Alto - 380, 250, 250);

        //play button
        bRect = new LTRect(rButtonOrigin.x, rButtonOrigin.y, 250, 250);


        // (Ancho - 200 - 600) * 0.5f is 624, so Elegir1 starts at X + 174 and Elegir2 at X + 1124,
        // on the same row as the play button.
        float x = X - 450 + (Ancho - 200 - 600) * 0.5f;
        Elegir1 = new LTRect(x, Y + Alto - 380, 600, 150);
        x = X + 500 + (Ancho - 200 - 600) * 0.5f;
        Elegir2 = new LTRect(x, Y + Alto - 380, 600, 150);

        // The pulse animation goes either to the two Elegir rects or to the single play rect,
        // depending on haveGameAccelerometer of the linked MenuGames.
        if (MenuLinked.haveGameAccelerometer)
        {
	        ButtonAnimations(Elegir1, Elegir2);
        }
        else
        {
	        ButtonAnimations(bRect, null);
        }

        // Places lNext at X + 1774 and lPrevious at X + 124, both 700 units below the panel top.
        x = X + 1150 + (Ancho - 200 - 600) * 0.5f;
        lNext = new LTRect(x, Y + 700, 150, 150);
        LeanTween.scale(lNext, new Vector2(lNext.rect.width, lNext.rect.height) * 1.2f, 1f).setEase(LeanTweenType.easeOutQuad).setLoopPingPong().setRepeat(-1);
        LeanTween.move(lNext, new Vector2(lNext.rect.x - (lNext.rect.width * 0.1f), lNext.rect.y - (lNext.rect.height * 0.1f)), 1f).setEase(LeanTweenType.easeOutQuad).setLoopPingPong().setRepeat(-1);

	
	    x = X - 500 + (Ancho - 200 - 600) * 0.5f;
	    lPrevious = new LTRect(x, Y + 700, 150, 150);
	    LeanTween.scale(lPrevious, new Vector2(lPrevious.rect.width, lPrevious.rect.height) * 1.2f, 1f).setEase(LeanTweenType.easeOutQuad).setLoopPingPong().setRepeat(-1);
	    LeanTween.move(lPrevious, new Vector2(lPrevious.rect.x - (lPrevious.rect.width * 0.1f), lPrevious.rect.y - (lPrevious.rect.height * 0.1f)), 1f).setEase(LeanTweenType.easeOutQuad).setLoopPingPong().setRepeat(-1);

        if (englishLanguage) LoadLanguageEnglish();

        // The styles are read only here, so the three skins must be assigned before Start runs.
        guiStylebuttonPlay = guiSkinPlay.GetStyle("button");
        guiStylebuttonNext = guiSkinNext.GetStyle("button");
        guiStylebuttonPrevious = guiSkinPrevious.GetStyle("button");
    }

    /// <summary>
    /// Starts endless ping-pong pulses. Growing a rect to 1.2 times its size while moving it up and
    /// left by a tenth of its size keeps its centre still: a 250-wide button grows by 50 and shifts
    /// left by 25. A null second rect animates only the first.
    /// </summary>
    private void ButtonAnimations(LTRect bRect1, LTRect bRect2)
    {
        if (bRect2 == null)
        {
            LeanTween.scale(bRect1, new Vector2(bRect1.rect.width, bRect1.rect.height) * 1.2f, 1f).setEase(LeanTweenType.easeOutQuad).setLoopPingPong().setRepeat(-1);
            LeanTween.move(bRect1, new Vector2(bRect1.rect.x - (bRect1.rect.width * 0.1f), bRect1.rect.y - (bRect1.rect.height * 0.1f)), 1f).setEase(LeanTweenType.easeOutQuad).setLoopPingPong().setRepeat(-1);
        }
        else
        {
            LeanTween.scale(bRect1, new Vector2(bRect1.rect.width, bRect1.rect.height) * 1.2f, 1f).setEase(LeanTweenType.easeOutQuad).setLoopPingPong().setRepeat(-1);
            LeanTween.move(bRect1, new Vector2(bRect1.rect.x - (bRect1.rect.width * 0.1f), bRect1.rect.y - (bRect1.rect.height * 0.1f)), 1f).setEase(LeanTweenType.easeOutQuad).setLoopPingPong().setRepeat(-1);
            
            LeanTween.scale(bRect2, new Vector2(bRect2.rect.width, bRect2.rect.height) * 1.2f, 1f).setEase(LeanTweenType.easeOutQuad).setLoopPingPong().setRepeat(-1);
            LeanTween.move(bRect2, new Vector2(bRect2.rect.x - (bRect2.rect.width * 0.1f), bRect2.rect.y - (bRect2.rect.height * 0.1f)), 1f).setEase(LeanTweenType.easeOutQuad).setLoopPingPong().setRepeat(-1);
        }
    }

    /// <summary>
    /// Swaps bRect for a zero-size rect at rButtonOrigin. Over two seconds it grows back to the
    /// previous size while moving up and left by half that size, and it spins once after half a
    /// second. The pulse tweens from Start stay on the old rect held in p.
    /// </summary>
    private void Stars()
    {
        LTRect p = bRect;

        bRect = new LTRect(rButtonOrigin.x, rButtonOrigin.y, 0, 0, 1, 1);
        LeanTween.scale(bRect, new Vector2(p.rect.width, p.rect.height), 2f).setEase(LeanTweenType.easeOutQuad);
        LeanTween.move(bRect, new Vector2(p.rect.x - (p.rect.width * 0.5f), p.rect.y - (p.rect.height * 0.5f)), 2f).setEase(LeanTweenType.easeOutQuad);
        LeanTween.rotate(bRect, 360.0f, 1f).setDelay(0.5f).setEase(LeanTweenType.easeSpring);
    }

	//Load data ingles
	private void LoadLanguageEnglish(){

	}

	/// <summary>
	/// Must be called during an OnGUI pass, because Unity's GUI calls only work there. The scaling
	/// matrix lets every rectangle below be given in design units, and the previous matrix is
	/// restored at the end.
	/// </summary>
	public void RenderMenu()
    {
    if (_enabledMenu)
        {
            Matrix4x4 prevState = GUI.matrix;
            
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

            GUI.DrawTexture(new Rect(0, -10, MenuManager.originalWidth * 2, MenuManager.originalHeight + 20), FondoOscuro, ScaleMode.StretchToFill, true, 10);

            // These lines change the skin object itself, so the font sizes and alignment stay in
            // effect for any other code that uses guiSkin.
            GUI.skin = guiSkin;
            GUI.skin.label.fontSize = 60;
            GUI.skin.label.margin.bottom = 0;
            GUI.skin.button.fontSize = 50;
            GUI.skin.button.alignment = TextAnchor.MiddleCenter;
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            
            GUI.DrawTexture(new Rect(X, Y, Ancho, Alto + 200), backGroundTexture, ScaleMode.StretchToFill, true, 10);
            
            GUI.Label(new Rect(X + 85, Y - 300, Ancho - 170, Alto - 270), GetText());

	        //Image centered
	        Texture2D img = GetImage();
	        // GetImage returns null when the current page has no image for this level, and the
	        // picture is then skipped.
	        if (img != null)
	        {
	        	GUI.DrawTexture(new Rect(X + 100, Y + 430, Ancho - 200, Alto - 820), img, ScaleMode.ScaleToFit,true);
	        }

            // Starting the game hides the menu and rewinds the tutorial to page 0, so it reopens
            // at the start.
            if (GUI.Button(bRect.rect, string.Empty, guiStylebuttonPlay))
            {
                GameController.StartGame();
                _enabledMenu = false;
            	this.positionRead = 0;
            }


            //Botones tutorial play
	        if(positionRead != 0 && GUI.Button(lPrevious.rect, string.Empty, guiStylebuttonPrevious)) 
	        {	positionRead --;
	        		if(positionRead < 0)
	        		{
	        			positionRead = 0;
	        		}
	        }

	        // The next button appears only when there are at least two pages and the current one
	        // is not the last. With the four level-1 messages, pages run 0 to 3 and the button is
	        // gone on page 3. The count comes from the message array, so extra entries in an image
	        // array are never reached.
	        if(positionRead != GetCountTutorial() - 1 && GetCountTutorial() > 1 && GUI.Button(lNext.rect, string.Empty, guiStylebuttonNext)) 
	        {	positionRead ++;

	        		if(positionRead > GetCountTutorial())
	        		{
	        			positionRead --;
	        		}
	        }





            GUI.matrix = prevState;
        }
    }

    //--------Tutorial---
    private int GetCountTutorial()
    {
     	// Level indexes 0 to 4 map to messagelevel1 to messagelevel5. Any other level yields 0
     	// pages, which hides the next button.
     	int valuereturn = 0;

     	switch(GameController.GetLevelActive())
     	{
     		case 0:
     			valuereturn = messagelevel1.Length;
     			break;
     		case 1:
     			valuereturn = messagelevel2.Length;
     			break;
     		case 2:
     			valuereturn = messagelevel3.Length;
     			break;
     		case 3:
     			valuereturn = messagelevel4.Length;
     			break;
     		case 4:
     			valuereturn = messagelevel5.Length;
     			break;
     	}

     	return valuereturn;
    }

     private string GetText()
    {
     	// An out-of-range page or unknown level gives an empty string, so the label shows nothing
     	// instead of throwing.
     	string valuereturn = string.Empty;

     	switch(GameController.GetLevelActive())
     	{
     		case 0:

     			if(positionRead < messagelevel1.Length)
     			{
     				valuereturn = messagelevel1[positionRead];
     			}
     			break;
     		case 1:
     			if(positionRead < messagelevel2.Length)
     			{
     				valuereturn = messagelevel2[positionRead];
     			}
     			break;
     		case 2:
     			if(positionRead < messagelevel3.Length)
     			{
     				valuereturn = messagelevel3[positionRead];
     			}
     			break;
     		case 3:
     			if(positionRead < messagelevel4.Length)
     			{
     				valuereturn = messagelevel4[positionRead];
     			}
     			break;
     		case 4:
     			if(positionRead < messagelevel5.Length)
     			{
     				valuereturn = messagelevel5[positionRead];
     			}
     			break;
     	}

     	return valuereturn;
    }

    private Texture2D GetImage()
    {
    	// Same lookup as GetText over the helpImage arrays; null when the page is past the array's
    	// end or the level is outside 0 to 4.
    	Texture2D valuereturn = null;

     	switch(GameController.GetLevelActive())
     	{
     		case 0:
     			if(positionRead < helpImagelevel1.Length)
     			{
     				valuereturn = helpImagelevel1[positionRead];
     			}
     			break;
     		case 1:
     			if(positionRead < helpImagelevel2.Length)
     			{
     				valuereturn = helpImagelevel2[positionRead];
     			}
     			break;
     		case 2:
     			if(positionRead < helpImagelevel3.Length)
     			{
     				valuereturn = helpImagelevel3[positionRead];
     			}
     			break;
     		case 3:
     			if(positionRead < helpImagelevel4.Length)
     			{
     				valuereturn = helpImagelevel4[positionRead];
     			}
     			break;
     		case 4:
     			if(positionRead < helpImagelevel5.Length)
     			{
     				valuereturn = helpImagelevel5[positionRead];
     			}
     			break;
     	}

     	return valuereturn;
    }

	/// <summary>
	/// Only clears the static flag, which hides the menu for every instance; positionRead is not
	/// reset here, unlike the play button path.
	/// </summary>
	public void Desactivar()
    {
        _enabledMenu = false;
    }
}
