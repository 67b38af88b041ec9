/*
 * Talks to a remote REST backend through Unity's WWW class on behalf of the current player. It
 * obtains a password-grant token, then appends that token as a query parameter to every later call
 * for player info, metrics, avatar, achievements, ranking and game lists. Each public try/send
 * method checks PlayerController's login flag and starts a coroutine that yields on the request
 * and parses the JSON reply with Boomlagoon.JSON. The coroutine then writes results into
 * PlayerController or GamesManager, or hands them to a WebServiceInterface callback with status
 * 200 on success or 0 on a transport error. Login has to finish first, because the token it stores
 * is what the other calls send; a successful login chains the player-info request, which in turn
 * posts device variables. Server entries are tied to local games by comparing their slug with each
 * game's Configtitle.
 */
using UnityEngine;
using System.Collections;
using System.Security.Cryptography;
using System;
using System.Text;
using System.Collections.Generic;
using Boomlagoon.JSON;

public class WebServiceController : MonoBehaviour {

	/// <summary>
	/// Operation codes passed back through WebServiceInterface.Request, so a single receiver can
	/// tell which request has finished.
	/// </summary>
	public const int SIOperation_SendAvatarEnano = 5;
	public const int SIOperation_GetLogros = 6;
	public const int SIOperation_GetRanking = 7;
	public const int SIOperation_GetJuegos = 8;

	/// <summary>
	/// Posted with the credentials in tryLogin; the grant type value goes under the form key
	/// "grant_type".
	/// </summary>
	private string _client_id = "YOUR_CLIENT_ID";
	private string _client_secret = "YOUR_CLIENT_SECRET";
	private string _gran_type = "password";

	/// <summary>
	/// Relative paths appended to SystemConfig's base URL. All but the login path end in
	/// "access_token=", so the stored token is concatenated straight after them.
	/// </summary>
	private string _urlLogin = "oauth/v2/token";
	private string _urlMetrics = "api/set-metricas?access_token=";
	private string _urlRequestEnanos = "api/get-enano-info?access_token=";
	private string _urlSetAvatar = "api/set-avatar?access_token=";
	private string _urlGetLogros = "api/get-logros?access_token=";
	private string _urlGetRanking = "api/get-ranking?access_token=";
	private string _urlGetJuegos = "api/get-juegos?access_token=";
	private string _urlSetUserVariables = "api/set-user-variables?access_token=";
	/// <summary>
	/// Holds the password last given to tryLogin; Logout clears it.
	/// </summary>
	private string _password;
	private UTF8Encoding _encoding = new UTF8Encoding();

	/// <summary>
	/// Read once when the component is created, and gates every Debug.Log in this class.
	/// </summary>
	private bool debugMode = SystemConfig.getInstance().ModeDebug;

	public static bool _try_request_photos_children=false;

	/// <summary>
	/// Cache for getInstance. The lookup order is: this field, then a scene object named
	/// "webServiceController", then a new instance of the prefab from Resources, renamed so later
	/// Find calls see it.
	/// </summary>
	private static GameObject geWebServiceController = null;
	public static WebServiceController getInstance() {
		if(geWebServiceController == null) {
			geWebServiceController = GameObject.Find("webServiceController");
			if(geWebServiceController == null) {
				geWebServiceController = Instantiate(Resources.Load("Prefabs/General/webServiceController"), Vector3.zero, Quaternion.identity) as GameObject;
				geWebServiceController.name = "webServiceController";
			}
		}

		// If the object found has no WebServiceController component, GetComponent returns null.
		return geWebServiceController.GetComponent<WebServiceController>();
	}

	void Update()
	{

	}

	/// <summary>
	/// Pending metrics are sent first through sendMetrics, but both coroutines run side by side, so
	/// the ranking request does not wait for the metrics reply. When not logged in, nothing starts
	/// and the callback never fires.
	/// </summary>
	public void tryGetRanking(WebServiceInterface webserviceinterface)
	{
		if(PlayerController.getInstance()._login) {
			if(PlayerController.getInstance()._enanoActual._metrics.Count>0) sendMetrics();
			StartCoroutine( WaitForGetRanking(webserviceinterface));
		}
	}

	public void tryGetLogros(WebServiceInterface webserviceinterface)
	{
		if(PlayerController.getInstance()._login) {
			if(PlayerController.getInstance()._enanoActual._metrics.Count>0) sendMetrics();
			StartCoroutine( WaitForGetLogros(webserviceinterface));
		}
	}

	public void tryGetJuegos(WebServiceInterface webserviceinterface)
	{
		if(PlayerController.getInstance()._login) {
		if(PlayerController.getInstance()._enanoActual._metrics.Count>0) sendMetrics();
			StartCoroutine( WaitForGetJuegos(webserviceinterface));
		}

	}

	/// <summary>
	/// GET request. On success it always replaces the current player's ListLogros with a new list,
	/// even when parsing yields null. It then signals 200 with null data, because the results are
	/// stored on the player object.
	/// </summary>
	IEnumerator WaitForGetLogros(WebServiceInterface webserviceinterface) {
		if(debugMode) Debug.Log("WaitForGetLogros");

		var www = new WWW(SystemConfig.getInstance()._url + _urlGetLogros + PlayerController.getInstance()._access_token);

		yield return www;
		
		if (www.error == null) {

			JSONArray logros = JSONArray.Parse(www.text as string);

			if(debugMode) Debug.Log("Webservice WaitForGetLogros "+logros);

			PlayerController.getInstance()._enanoActual.ListLogros = new List<ObjectLogro>();

			if(logros != null) {
				for (int i = 0; i < logros.Length; i++) {
					JSONObject aux = logros[i].Obj;

					ObjectLogro objectLogro = new ObjectLogro();
					// Backslashes and double quotes are stripped from every string field read from
					// the reply.
					objectLogro.Nombre = aux.GetString("nombre").ToString().Replace(@"\", string.Empty).Replace(@"""", string.Empty);
					objectLogro.Logrourl = aux.GetString("url").ToString().Replace(@"\", string.Empty).Replace(@"""", string.Empty);
					objectLogro.Descripcion = aux.GetString("descripcion").ToString().Replace(@"\", string.Empty).Replace(@"""", string.Empty);
					objectLogro.Conseguido = aux.GetBoolean("conseguido");

					// Juego takes the Nombre of the local game whose Configtitle equals the slug.
					// If several match, the last one wins; if none match, Juego is left unset.
					if(aux.GetValue("juego-slug") != null) {
						for(int j=0; j< GamesManager.getInstance().myListSystemGames.Count; j++) {
							ObjectJuego mygame = GamesManager.getInstance().myListSystemGames[j];
							if(mygame.Configtitle.Equals(aux.GetString("juego-slug"))) {
								objectLogro.Juego = mygame.Nombre;
							}
						}
					}

					PlayerController.getInstance()._enanoActual.ListLogros.Add(objectLogro);
				}
			}

			webserviceinterface.Request(null,SIOperation_GetLogros ,200);

		} else {
			webserviceinterface.Request(null,SIOperation_GetLogros ,0);

			if(debugMode) Debug.Log (www.error);
		}

	}

	/// <summary>
	/// Posts the selected course as "curso" and builds a list of Enano entries, each with its
	/// medals. The list goes to the callback; nothing is stored on the player.
	/// </summary>
	IEnumerator WaitForGetRanking(WebServiceInterface webserviceinterface) {
		if(debugMode) Debug.Log("WaitForGetRanking "+ GamesManager.getInstance().GetCourseSystem(GamesManager.getInstance().CourseSelect));

		var form = new WWWForm();
		form.AddField("curso", GamesManager.getInstance().GetCourseSystem(GamesManager.getInstance().CourseSelect));

		var www = new WWW(SystemConfig.getInstance()._url + _urlGetRanking + PlayerController.getInstance()._access_token, form.data);

		yield return www;
		
		if (www.error == null) {

			JSONArray ranking = JSONArray.Parse(www.text as string);

			if(debugMode) Debug.Log ("Webservice WaitForGetRanking "+ranking);

			List<Enano> listRanking = new List<Enano>();

			if(ranking != null) {
				for (int i = 0; i < ranking.Length; i++) {
					JSONObject aux = ranking[i].Obj;

					Enano enano = new Enano();
					// The name goes through ConvertToString before quotes and backslashes are
					// stripped. The order matters: stripping backslashes first would leave text
					// like "u00e9" that no longer matches any replacement.
					enano.FirstName = ConvertToString(aux.GetString("nombre")).ToString().Replace(@"\", string.Empty).Replace(@"""", string.Empty);
					// The number is formatted as a string and parsed with ToInt32, so the parse
					// succeeds only when it formats as a whole number, e.g. 120 gives "120".
					enano.ScoreTotal = System.Convert.ToInt32(aux.GetNumber("puntuacion").ToString());
					enano.Avatarurl = aux.GetString("avatar").ToString().Replace(@"\", string.Empty).Replace(@"""", string.Empty);
					if(aux.GetValue("colegio") != null) {
						enano.School = ConvertToString(aux.GetString("colegio"));
					}
					// Each medal is converted the same way as in WaitForGetLogros, but it is added
					// to this ranking entry's ListLogros instead of the player's.
					JSONArray logros = new JSONArray(aux.GetArray("medallas"));
					
					if(logros != null) {
						for (int j = 0; j < logros.Length; j++) {
							JSONObject aux2 = logros[j].Obj;

							ObjectLogro objectLogro = new ObjectLogro();
							objectLogro.Nombre = aux2.GetString("nombre").ToString().Replace(@"\", string.Empty).Replace(@"""", string.Empty);
							objectLogro.Logrourl = aux2.GetString("url").ToString().Replace(@"\", string.Empty).Replace(@"""", string.Empty);
							objectLogro.Descripcion = aux2.GetString("descripcion").ToString().Replace(@"\", string.Empty).Replace(@"""", string.Empty);
							objectLogro.Conseguido = aux2.GetBoolean("conseguido");
							if(aux2.GetValue("juego-slug") != null) {
								for(int z=0; z< GamesManager.getInstance().myListSystemGames.Count; z++) {
									ObjectJuego mygame = GamesManager.getInstance().myListSystemGames[z];
									if(mygame.Configtitle.Equals(aux2.GetString("juego-slug"))) {
										objectLogro.Juego = mygame.Nombre;
									}
								}
							}
							enano.ListLogros.Add(objectLogro);
						}
					}

					listRanking.Add(enano);

				}
			}

			webserviceinterface.Request(listRanking,SIOperation_GetRanking ,200);
			
		} else {
			webserviceinterface.Request(null,SIOperation_GetRanking ,0);
			
			if(debugMode) Debug.Log (www.error);
		}
		
	}

	private string ConvertToString(string textoaux) {
		StringBuilder cadena0=new StringBuilder(textoaux);

		cadena0=cadena0.Replace(@"\u00c0", "À");
		cadena0=cadena0.Replace(@"\u00c1", "Á");
		cadena0=cadena0.Replace(@"\u00c2", "Â");
		cadena0=cadena0.Replace(@"\u00c3", "Ã");
		cadena0=cadena0.Replace(@"\u00c4", "Ä");
		cadena0=cadena0.Replace(@"\u00c5", "Å");
		cadena0=cadena0.Replace(@"\u00c6", "Æ");
		cadena0=cadena0.Replace(@"\u00c7", "Ç");
		cadena0=cadena0.Replace(@"\u00c8", "È");
		cadena0=cadena0.Replace(@"\u00c9", "É");
		cadena0=cadena0.Replace(@"\u00ca", "Ê");
		cadena0=cadena0.Replace(@"\u00cb", "Ë");
		cadena0=cadena0.Replace(@"\u00cc", "Ì");
		cadena0=cadena0.Replace(@"\u00cd", "Í");
		cadena0=cadena0.Replace(@"\u00ce", "Î");
		cadena0=cadena0.Replace(@"\u00cf", "Ï");
		cadena0=cadena0.Replace(@"\u00d1", "Ñ");
		cadena0=cadena0.Replace(@"\u00d2", "Ò");
		cadena0=cadena0.Replace(@"\u00d3", "Ó");
		cadena0=cadena0.Replace(@"\u00d4", "Ô");
		cadena0=cadena0.Replace(@"\u00d5", "Õ");
		cadena0=cadena0.Replace(@"\u00d6", "Ö");
		cadena0=cadena0.Replace(@"\u00d8", "Ø");
		cadena0=cadena0.Replace(@"\u00d9", "Ù");
		cadena0=cadena0.Replace(@"\u00da", "Ú");
		cadena0=cadena0.Replace(@"\u00db", "Û");
		cadena0=cadena0.Replace(@"\u00dc", "Ü");
		cadena0=cadena0.Replace(@"\u00dd", "Ý");
		cadena0=cadena0.Replace(@"\u00df", "ß");
		cadena0=cadena0.Replace(@"\u00e0", "à");
		cadena0=cadena0.Replace(@"\u00e1", "á");
		cadena0=cadena0.Replace(@"\u00e2", "â");
		cadena0=cadena0.Replace(@"\u00e3", "ã");
		cadena0=cadena0.Replace(@"\u00e4", "ä");
		cadena0=cadena0.Replace(@"\u00e5", "å");
		cadena0=cadena0.Replace(@"\u00e6", "æ");
		cadena0=cadena0.Replace(@"\u00e7", "ç");
		cadena0=cadena0.Replace(@"\u00e8", "è");
		cadena0=cadena0.Replace(@"\u00e9", "é");
		cadena0=cadena0.Replace(@"\u00ea", "ê");
		cadena0=cadena0.Replace(@"\u00eb", "ë");
		cadena0=cadena0.Replace(@"\u00ec", "ì");
		cadena0=cadena0.Replace(@"\u00ed", "í");
		cadena0=cadena0.Replace(@"\u00ee", "î");
		cadena0=cadena0.Replace(@"\u00ef", "ï");
		cadena0=cadena0.Replace(@"\u00f0", "ð");
		cadena0=cadena0.Replace(@"\u00f1", "ñ");
		cadena0=cadena0.Replace(@"\u00f2", "ò");
		cadena0=cadena0.Replace(@"\u00f3", "ó");
		cadena0=cadena0.Replace(@"\u00f4", "ô");
		cadena0=cadena0.Replace(@"\u00f5", "õ");
		cadena0=cadena0.Replace(@"\u00f6", "ö");
		cadena0=cadena0.Replace(@"\u00f8", "ø");
		cadena0=cadena0.Replace(@"\u00f9", "ù");
		cadena0=cadena0.Replace(@"\u00fa", "ú");
		cadena0=cadena0.Replace(@"\u00fb", "û");
		cadena0=cadena0.Replace(@"\u00fc", "ü");
		cadena0=cadena0.Replace(@"\u00fd", "ý");
		cadena0=cadena0.Replace(@"\u00ff", "ÿ");

		return cadena0.ToString();
	}

	/// <summary>
	/// Posts the running platform name and passes the resulting game list to the callback. Only
	/// name, url, description and icon are filled on each entry.
	/// </summary>
	IEnumerator WaitForGetJuegos(WebServiceInterface webserviceinterface) {
		if(debugMode) Debug.Log("WaitForGetJuegos "+Application.platform);

		var form = new WWWForm();
		form.AddField("plataforma", Application.platform.ToString());

		var www = new WWW(SystemConfig.getInstance()._url + _urlGetJuegos + PlayerController.getInstance()._access_token, form.data);

		yield return www;
		
		if (www.error == null) {

			JSONArray juegos = JSONArray.Parse(www.text as string);

			if(debugMode) Debug.Log ("Webservice WaitForGetJuegos "+juegos);

			List<ObjectJuego> listJuegos = new List<ObjectJuego>();

			if(juegos != null) {
				for (int i = 0; i < juegos.Length; i++) {
					JSONObject aux = juegos[i].Obj;
					ObjectJuego juego = new ObjectJuego();
					juego.Nombre = aux.GetString("nombre").ToString().Replace(@"\", string.Empty).Replace(@"""", string.Empty);
					juego.Juegourl = aux.GetString("url").ToString().Replace(@"\", string.Empty).Replace(@"""", string.Empty);
					juego.Descripcion = aux.GetString("descripcion").ToString().Replace(@"\", string.Empty).Replace(@"""", string.Empty);
					juego.Iconourl = aux.GetString("icono").ToString().Replace(@"\", string.Empty).Replace(@"""", string.Empty);


					listJuegos.Add(juego);

				}
			}
			
			webserviceinterface.Request(listJuegos,SIOperation_GetJuegos ,200);
			
		} else {
			webserviceinterface.Request(null,SIOperation_GetJuegos ,0);
			
			if(debugMode) Debug.Log (www.error);
		}

	}

	/// <summary>
	/// Clears the username and password, then calls SaveGame so the cleared state is persisted. The
	/// server is not contacted.
	/// </summary>
	public void Logout()
	{
		PlayerController.getInstance()._enanoActual.Username = string.Empty;
		_password = string.Empty;
		PlayerController.getInstance()._login = false;
		PlayerController.getInstance().SaveGame();
	}
	/// <summary>
	/// Stopping by string name works only because tryLogin started WaitForLogin by name. Once
	/// stopped, that coroutine never applies its result.
	/// </summary>
	public void CancelLogin()
	{
		if(debugMode) Debug.Log("CancelLogin");
		StopCoroutine("WaitForLogin");
		PlayerController.getInstance()._login = false;
	}

	/// <summary>
	/// Stores the credentials on the player object and posts the password-grant form. It does not
	/// set the login flag itself.
	/// </summary>
	public void tryLogin(string userInput, string passwordInput)
	{

		_password = passwordInput;
		
		PlayerController.getInstance()._enanoActual.Username = userInput;
		PlayerController.getInstance()._enanoActual.Password = passwordInput;
		
		var form = new WWWForm();
		form.AddField("username", PlayerController.getInstance()._enanoActual.Username);
		form.AddField("password", _password);
		form.AddField("client_id", _client_id);
		form.AddField("client_secret", _client_secret);
		form.AddField("grant_type", _gran_type);

		var www = new WWW(SystemConfig.getInstance()._url + _urlLogin, form);
		
		// Started with a string name so that CancelLogin can stop it.
		StartCoroutine("WaitForLogin", www);
	}
	
	/// <summary>
	/// Like the three wrappers below, this does nothing when the player is not logged in.
	/// </summary>
	public void sendMetrics()
	{
		if(PlayerController.getInstance()._login) StartCoroutine( WaitForSendMetrics());
	}

	public void SendUserVariables()
	{
		if(PlayerController.getInstance()._login) StartCoroutine( WaitForSendUserVariables());
	}
	
	public void tryRequestEnanos()
	{
		if(PlayerController.getInstance()._login) StartCoroutine( WaitForRequestEnanos());
	}
	
	public void trySendAvatarEnano(WebServiceInterface webserviceinterface)
	{
		if(PlayerController.getInstance()._login)  StartCoroutine( WaitForSetAvatar(webserviceinterface));
	}
	
	/// <summary>
	/// Reports the operating-system description and platform name. The reply is only logged.
	/// </summary>
	IEnumerator WaitForSendUserVariables() {
		if(debugMode) Debug.Log("WaitForSendUserVariables ");


		Hashtable headers = new Hashtable();
		var form = new WWWForm();
		form.AddField("version", SystemInfo.operatingSystem.ToString());
		form.AddField("plataforma", Application.platform.ToString());

		if(debugMode) Debug.Log ("Webservice WaitForSendUserVariables "+form+" "+SystemInfo.deviceType.ToString()+" "+SystemInfo.operatingSystem.ToString()+" "+SystemConfig.getInstance()._url + _urlSetUserVariables);
		var www = new WWW(SystemConfig.getInstance()._url + _urlSetUserVariables + PlayerController.getInstance()._access_token, form);
		
		yield return www;
		
		if (www.error == null) {

			if(debugMode) Debug.Log (www.text);

		} else {
			
			if(debugMode) Debug.Log (www.error);
		}
		
	}
	
	/// <summary>
	/// Posts the player's id and avatar URL. The callback gets null data with 200 on success or 0
	/// on error.
	/// </summary>
	IEnumerator WaitForSetAvatar(WebServiceInterface webserviceinterface) {

		var form = new WWWForm();
		form.AddField("id", PlayerController.getInstance()._enanoActual.Id);
		form.AddField("avatar", PlayerController.getInstance()._enanoActual.Avatarurl);
		
		if(debugMode) Debug.Log ("WaitForUploadPhoto "+PlayerController.getInstance()._enanoActual.Id+" "+PlayerController.getInstance()._enanoActual.Avatarurl);
		
		var www = new WWW(SystemConfig.getInstance()._url + _urlSetAvatar + PlayerController.getInstance()._access_token, form);
		
		yield return www;
		
		if (www.error != null) {
			if(debugMode) Debug.Log (www.error);
			webserviceinterface.Request(null,SIOperation_SendAvatarEnano ,0);

		} else {
			if(debugMode) Debug.Log (www.text);
			webserviceinterface.Request(null,SIOperation_SendAvatarEnano ,200);

		}

	}
	
	/// <summary>
	/// Receives the request already created by tryLogin and waits for it here.
	/// </summary>
	IEnumerator WaitForLogin(WWW www) {

		if(debugMode) Debug.Log("WaitForLogin");
		
		yield return www;

		// The loading alert is hidden as soon as a reply arrives, whatever the outcome.
		MenuAlerts.getInstance().HideAlertLoadingError();

		if (www.error == null) {
						
			var response = JSONObject.Parse(www.text as string);
			// SaveGame runs before the new token is assigned, and RestoreMyInfo runs after the
			// player-info request has started.
			PlayerController.getInstance().SaveGame();
			// Quote characters are stripped from the token before every later URL uses it.
			PlayerController.getInstance()._access_token = response.GetString("access_token").ToString().Replace(@"""",string.Empty);
			
			// Runs alongside RestoreMyInfo and the metrics upload; all of them rely on the token
			// stored just above.
			StartCoroutine( WaitForRequestEnanos());
			
			PlayerController.getInstance().RestoreMyInfo();

			if(PlayerController.getInstance()._enanoActual._metrics.Count>0) StartCoroutine( WaitForSendMetrics());

		} else {
			PlayerController.getInstance()._login = false;
			
			if(debugMode) Debug.Log (www.error);

			// An error text starting with "400" is treated as bad credentials: the token is
			// cleared and a user/password alert is shown. On SceneLogin with a username set, a
			// connection alert is shown instead. Otherwise the login flag is set back to true.
			if(www.error.StartsWith("400")) {
				PlayerController.getInstance()._access_token  = string.Empty;
				MenuAlerts.getInstance().ShowAlertError(LanguageController.getInstance().AlertErrorUserPassowrd,false);
			}
			else if(Application.loadedLevelName.Equals("SceneLogin") && PlayerController.getInstance()._enanoActual.Username!=null) {
				PlayerController.getInstance()._access_token  = string.Empty;
				MenuAlerts.getInstance().ShowAlertError(LanguageController.getInstance().AlertErrorConexion,false);
			} else {
				PlayerController.getInstance()._login = true;
			}
		}
	}
	
	/// <summary>
	/// Only code 402 has an effect: a subscription alert whose second argument is true in every
	/// scene except SceneLogin. Any other code does nothing.
	/// </summary>
	private void CheckError(int error)
	{
		switch(error)
		{
		case 402:
			if(Application.loadedLevelName.Equals("SceneMain")) {
				MenuAlerts.getInstance().ShowAlertError(LanguageController.getInstance().AlertErrorSuscription,true);
			} else if(Application.loadedLevelName.Equals("SceneLogin")) {
				MenuAlerts.getInstance().ShowAlertError(LanguageController.getInstance().AlertErrorSuscription,false);
			} else {
				MenuAlerts.getInstance().ShowAlertError(LanguageController.getInstance().AlertErrorSuscription,true);
			}
			break;
		}
	}
	
	/// <summary>
	/// Sends the metrics JSON as a UTF-8 body with a JSON Content-Type header.
	/// </summary>
	IEnumerator WaitForSendMetrics() {
		if(debugMode) Debug.Log("WaitForSendMetrics " + PlayerController.getInstance().getMetricsJSON());
		
		Hashtable headers = new Hashtable();
		string header = "application/json";
		headers ["Content-Type"] = header;
		var www = new WWW(SystemConfig.getInstance()._url + _urlMetrics + PlayerController.getInstance()._access_token, _encoding.GetBytes(PlayerController.getInstance().getMetricsJSON()), headers);
		
		yield return www;
		
		if (www.error == null) {
			
			if(debugMode)  Debug.Log (www.text);
			
			var result = JSONObject.Parse(www.text as string);
			
			if(debugMode)  Debug.Log ("Webservice WaitForSendMetrics "+result);
			
			
			bool showAlertWinBonusLevel = false;


			if(result == null && debugMode) Debug.Log ("ALARMAAAA WaitForSendMetrics "+ www.text);

			// For each returned game whose slug matches a local game, updates that game's level
			// and collects the medals reported for it.
			if(result!=null && result.GetValue("juegos")!=null  && !result.Equals(string.Empty)) {
				JSONArray juegos = new JSONArray(result.GetArray("juegos"));

				List<ObjectLogro> myListLogros = new List<ObjectLogro>();

				if(juegos != null) {
					for (int x = 0; x < juegos.Length; x++) {
						JSONObject emptyObjectjuegos = juegos[x].Obj;

						string juegoslug = emptyObjectjuegos.GetString("slug");

						for(int j=0; j< GamesManager.getInstance().myListSystemGames.Count; j++) {
							ObjectJuego mygame = GamesManager.getInstance().myListSystemGames[j];

							if(mygame.Configtitle.Equals(juegoslug)) {

								if(emptyObjectjuegos.GetValue("nivel")!=null)
								{
									// Compared before the assignment below, so the bonus alert
									// fires only when the level moves to 5 from another value.
									// Example: local 3, server 5 shows the alert; local 5, server
									// 5 does not.
									if(((int)emptyObjectjuegos.GetNumber("nivel"))==5 && mygame.Configgamelevel!=5) {
										showAlertWinBonusLevel=true;
									} 

									// The server's level always overwrites the local
									// Configgamelevel, including downward.
									mygame.Configgamelevel = ((int)emptyObjectjuegos.GetNumber("nivel"));
								}


								if(emptyObjectjuegos.GetValue("medallas")!=null) {


									JSONArray logros = new JSONArray(emptyObjectjuegos.GetArray("medallas"));

									string vresultgamesobtein= string.Empty;
									string vresultgamesobteinimage= string.Empty;
									if(logros != null) {
										for (int i = 0; i < logros.Length; i++) {
											JSONObject emptyObject = logros[i].Obj;
											vresultgamesobtein = emptyObject.GetString("nombre").ToString().Replace(@"\", string.Empty).Replace(@"""", string.Empty);
											vresultgamesobteinimage = emptyObject.GetString("url").ToString().Replace(@"\", string.Empty).Replace(@"""", string.Empty);

											// Medals with an empty name are skipped; each one kept
											// is marked as obtained and later shown in one
											// achievement alert.
											if(!vresultgamesobtein.Equals(string.Empty)) {
												ObjectLogro objectlogro = new ObjectLogro();
												objectlogro.Conseguido = true;
												objectlogro.Logrourl = vresultgamesobteinimage;
												objectlogro.Nombre = vresultgamesobtein;
												myListLogros.Add(objectlogro);
											}
										}
									}

								}


							}
						}

					}

				}

				if(myListLogros.Count>0) {
					MenuAlerts.getInstance().ShowAlertAchievement(myListLogros);
				}

				if(showAlertWinBonusLevel) MenuAlerts.getInstance().ShowAlertError(LanguageController.getInstance().AlertCongratulationsLevelUnlock,false);


			}
			
			// Metrics are reset after any successful HTTP reply, even if the body did not parse.
			// On a transport error they are kept for the next upload.
			PlayerController.getInstance().ResetMetric();
			

			
		} else {
			if(debugMode)  Debug.Log(PlayerController.getInstance().getMetricsJSON());
			if(debugMode)  Debug.Log (www.error);

		}
		
	}
	
	/// <summary>
	/// Fetches player info. An explicit false "suscripcion" shows the 402 alert and ends the
	/// coroutine, so no user variables are sent. Otherwise an "error" field goes to CheckError;
	/// without one, the reply goes to RenewListJuegos.
	/// </summary>
	IEnumerator WaitForRequestEnanos() {
		if(debugMode) Debug.Log("WaitForRequestEnanos "+SystemConfig.getInstance()._url + _urlRequestEnanos);

		var www = new WWW(SystemConfig.getInstance()._url + _urlRequestEnanos + PlayerController.getInstance()._access_token);
		
		yield return www;
		
		if (www.error == null) {

			var juegos = JSONObject.Parse(www.text as string);

			if(debugMode) Debug.Log ("Webservice WaitForRequestEnanos"+juegos);

			if(juegos.GetValue("suscripcion")!=null && !juegos.GetBoolean("suscripcion")) {
				CheckError(402);
				yield break;
			}

			if(juegos.GetValue("error")!=null) {
				// The error number is formatted as text and parsed as Int32 before CheckError is
				// called.
				CheckError(System.Convert.ToInt32(juegos.GetNumber("error").ToString()));
			} else {
				PlayerController.getInstance().RenewListJuegos(juegos);
			}
			
			// Reached whether or not an error field was present, as long as the subscription check
			// passed.
			SendUserVariables();
		
			
		} else {
			
			if(debugMode) Debug.Log (www.error);
		}
		
	}
	
	
}
