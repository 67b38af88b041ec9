/*
 * Keeps the current player profile and the list of profiles seen on this device, and stores both
 * in PlayerPrefs as JSON. One instance is reached through getInstance, which finds it in the scene
 * or spawns it from a prefab. Awake restores state from two keys: "UserInfo" holds the level,
 * token, login flag and last username, and "_enanoslogueados" holds full profiles with
 * achievements and metrics. RenewListJuegos copies a server profile into the current one, merges
 * per-game levels and star lists into GamesManager's games, then saves. Profiles are matched by
 * Username throughout loading, saving, merging and restoring.
 */
using UnityEngine;
using Boomlagoon.JSON;
using System.Collections.Generic;

public class PlayerController : MonoBehaviour {
	
	public string _access_token;
	
	public bool _login = false;
	
	/// <summary>
	/// Cached GameObject that carries this component, so the scene search and prefab spawn in
	/// getInstance happen only while it is null.
	/// </summary>
	private static GameObject gPlayerController;

	/// <summary>
	/// Awake sets this to 5 after LoadData runs, so the value read from "UserInfo" is replaced on
	/// startup.
	/// </summary>
	public int _level = 5;
	
	public int _levelActualPlay = 1;
	
	/// <summary>
	/// The active profile. After LoadData or RestoreMyInfo it can be the same object as an entry in
	/// _enanoslogueados, so changes to one show in the other.
	/// </summary>
	public Enano _enanoActual = new Enano();
	
	/// <summary>
	/// Roster of profiles stored on this device, keyed in practice by Username. LoadData and
	/// RenewListJuegos append to it.
	/// </summary>
	public List<Enano> _enanoslogueados = new List<Enano>();	
	//---------------------------------------
	public static PlayerController getInstance() {
		// Lookup order is the cached reference, then a scene object named "GEplayerController",
		// then a new instance of the prefab from Resources.
		if (gPlayerController == null) {
			gPlayerController = GameObject.Find("GEplayerController");
			if (gPlayerController == null) {
				gPlayerController = Instantiate(Resources.Load("Prefabs/General/GEplayerController"), Vector3.zero, Quaternion.identity) as GameObject;	
				// Unity names instantiated clones with a "(Clone)" suffix. Renaming the clone lets
				// later GameObject.Find calls locate it by name.
				gPlayerController.name = "GEplayerController";
			}
		}
		return gPlayerController.GetComponent<PlayerController>();
	}
	

	//---------------------------------------
	
	// Use this for initialization
	void Awake () 
	{
		// Loading runs first, and only then is _level overwritten with 5.
		LoadData();
		_level = 5;
	}	
	
	public bool LevelUp(int level, int stars)
	{
		//te permite avanzar en que nivel tienes y que nivel te toca
		if(SystemConfig.getInstance().ModeDebug) Debug.Log("PORAKI-------- " + _enanoActual.Level + " " + _level + " " + getInstance()._level);
		// Only a replay of the current level that earns 2 or 3 stars counts. For example, with
		// _level 2, level 2 and stars 3, the star marker at index 1 goes from 0 to 1 and then to
		// 2, _level becomes 3, Configgamelevel is set to 3, and the method returns true.
		if(level == _level && stars > 1)
		{
			// A game with no star list gets one zero marker per level, ConfigMaxgamelevel entries
			// in all.
			if(GamesManager.getInstance().myGameSelect.MyListTypeStars == null)
			{
				GamesManager.getInstance().myGameSelect.MyListTypeStars = new List<int>();
				for(int i=0;i<GamesManager.getInstance().myGameSelect.ConfigMaxgamelevel;i++)
				{
					GamesManager.getInstance().myGameSelect.MyListTypeStars.Add(0);	
				}
			}
			// Markers are updated only when the list has at least 4 entries. An empty list created
			// by RenewListJuegos is not null, so it is neither refilled here nor marked.
			if(GamesManager.getInstance().myGameSelect.MyListTypeStars != null && GamesManager.getInstance().myGameSelect.MyListTypeStars.Count >= 4)
			{
				// Markers only move upward: 0 becomes 1 for 2 or more stars, and 1 becomes 2 for
				// exactly 3 stars. The two checks run in sequence, so a 3-star result can move a
				// marker from 0 to 2 in one call.
				if(stars > 1 && GamesManager.getInstance().myGameSelect.MyListTypeStars[level-1] == 0)
				{
					GamesManager.getInstance().myGameSelect.MyListTypeStars[level-1] = 1;
				}
				if(stars == 3 && GamesManager.getInstance().myGameSelect.MyListTypeStars[level-1] == 1)
				{
					GamesManager.getInstance().myGameSelect.MyListTypeStars[level-1] = 2;
				}
			}
			if(SystemConfig.getInstance().ModeDebug) Debug.Log("problema " + _enanoActual.Level + (_level));
			// _level stops at 4. When _level is 4 the star markers are still updated, but the
			// method returns false.
			if(_level < 4)
			{
				_level += 1;
				GamesManager.getInstance().myGameSelect.Configgamelevel = _level;
				return true;
			}
			
		}
		if(SystemConfig.getInstance().ModeDebug) Debug.Log("final " + _enanoActual.Level + (_level));
		return false;
	}
	
	public void RenewListJuegos(JSONObject enanos)
	{
		if(SystemConfig.getInstance().ModeDebug) Debug.Log(enanos);
		// Backslashes and double quotes are removed from each text field before it is stored.
		_enanoActual.FirstName = enanos.GetString("nombre").ToString().Replace("\\",string.Empty).Replace("\"",string.Empty);
		_enanoActual.LastName = enanos.GetString("apellido1").ToString().Replace("\\",string.Empty).Replace("\"",string.Empty);
		_enanoActual.Age = (int)enanos.GetNumber("edad");
		_enanoActual.Avatarurl = enanos.GetString("avatar").ToString().Replace("\\",string.Empty).Replace("\"",string.Empty);
		_enanoActual.AvataresDesbloqueado = (int)enanos.GetNumber("avataresDesbloqueados");
		_enanoActual.Id = (int)enanos.GetNumber("id");
		// Username is not read from the JSON here, so the duplicate check uses whatever username
		// _enanoActual already has.
		bool flagme = false;
		foreach(Enano enanomio in _enanoslogueados)
		{
			if(enanomio.Username.Equals(_enanoActual.Username))
			{
				flagme = true;
			}
		}
		// The roster gets the _enanoActual object itself rather than a new object, so later edits
		// to the current profile also change this roster entry.
		if(flagme == false) _enanoslogueados.Add(_enanoActual);
		//get by name of game
		if(enanos.GetValue("juegos") != null)
		{
			JSONArray juegos = enanos.GetArray("juegos");
			for(int i=0;i<juegos.Length;i++)
			{
				JSONObject juego = juegos[i].Obj;
				string gameName = juego.GetString("nombre");

				foreach(ObjectJuego myob in GamesManager.getInstance().myListSystemGames)
				{
					// A game is matched by exact title. Its level is replaced, and its star list
					// is rebuilt from "niveles". The list stays empty when "niveles" is absent.
					if(myob.Configtitle.Equals(gameName))
					{
						myob.Configgamelevel = (int)juego.GetNumber("nivel");
						myob.MyListTypeStars = new List<int>();
						if(juego.GetValue("niveles")!=null)
						{
							JSONArray listNivelesStars = juego.GetArray("niveles");
							if(listNivelesStars != null)
							{
								for(int j=0;j<listNivelesStars.Length;j++)
								{
										myob.MyListTypeStars.Add((int)listNivelesStars[j].Number);
								}
							}
						}
					}
				}			
			}
		}
		
		// The save runs before _login is set to true, so "UserInfo" keeps the previous login flag
		// until the next SaveGame call.
		SaveGame();
		getInstance()._login = true;
	}
	
	public void RemoveEnanos()
	{
		// Only the current profile is cleared. The roster and PlayerPrefs are left as they were.
		_enanoActual = new Enano();
	}
	
	#region Load & Save
	
	private void LoadData()
	{
		if(SystemConfig.getInstance().ModeDebug) Debug.Log("LoadData");
		if(!string.IsNullOrEmpty(PlayerPrefs.GetString("UserInfo")))
		{
			JSONObject jsonInfo = JSONObject.Parse(PlayerPrefs.GetString("UserInfo"));
			_level = (int)jsonInfo.GetNumber("_level");
			_access_token = jsonInfo.GetString("_access_token");
			_login = jsonInfo.GetBoolean("_login");
			_access_token = jsonInfo.GetString("_access_token");
			// The current profile starts blank and gets only a username here. LoadData later swaps
			// in the full roster entry with that username, if one exists.
			_enanoActual = new Enano();
			if(jsonInfo.GetValue("_enanoUsernameLastLogin")!=null)_enanoActual.Username = jsonInfo.GetString("_enanoUsernameLastLogin");
		}
		// Stored profiles are appended to the existing list without clearing it first.
		if(_enanoslogueados != null)
		{
			if(!string.IsNullOrEmpty(PlayerPrefs.GetString("_enanoslogueados")))
			{
				JSONArray enanosArray = JSONArray.Parse(PlayerPrefs.GetString("_enanoslogueados"));
				for(int k=0;k<enanosArray.Length;k++)
				{
					JSONObject jsonEnano = enanosArray[k].Obj;
					Enano enano = new Enano();
					enano.FirstName = jsonEnano.GetString("firstName");
					enano.LastName = jsonEnano.GetString("lastName");
					enano.Age = (int)jsonEnano.GetNumber("age");
					enano.AvataresDesbloqueado = (int)jsonEnano.GetNumber("avataresDesbloqueado");
					if(jsonEnano.GetValue("avatarurl")!=null)enano.Avatarurl = jsonEnano.GetString("avatarurl");
					enano.Level = (int)jsonEnano.GetNumber("level");
					enano.Id = (int)jsonEnano.GetNumber("id");
					enano.Pos = (int)jsonEnano.GetNumber("pos");
					enano.Username = jsonEnano.GetString("username");
					if(jsonEnano.GetValue("password")!=null)enano.Password = jsonEnano.GetString("password");
					enano.RankingPosition = (int)jsonEnano.GetNumber("rankingPosition");
					enano.ScoreTotal = (int)jsonEnano.GetNumber("scoreTotal");
					enano.ListLogros = new List<ObjectLogro>();
					JSONArray listLogros = jsonEnano.GetArray("list_logros");
					for(int l=0; l<listLogros.Length;l++)
					{
						ObjectLogro mylogro = new ObjectLogro();
						JSONObject logro = listLogros[l].Obj;
						mylogro.Nombre = logro.GetString("nombre");
						mylogro.Descripcion = logro.GetString("descripcion");
						mylogro.Logrourl = logro.GetString("logrourl");
						mylogro.Conseguido = logro.GetBoolean("conseguido");
						enano.ListLogros.Add(mylogro);
					}
					//parse metrics
					enano._metrics = new List<Partida>();
					// A profile without "_metrics" ends up with an empty metrics list rather than
					// null.
					if(jsonEnano.GetValue("_metrics") != null)
					{
						JSONArray metricsArray = jsonEnano.GetArray("_metrics");
						for (int i = 0; i < metricsArray.Length; i++) 
						{
							//parse metric
							JSONObject element = metricsArray[i].Obj;
							Partida newMetric = new Partida();
							
							newMetric.Atributos = new List<Atributo>();
							// Every attribute and play field is optional. A missing key leaves
							// that field at its default value.
							if(element.GetValue("list_atributos") != null)
							{
								JSONArray attributes = element.GetArray("list_atributos");
								for (int j = 0; j < attributes.Length; j++) 
								{
									Atributo newAttribute = new Atributo();
									JSONObject attribute = attributes[j].Obj;
									if(attribute.GetValue("nombre") != null)newAttribute.Nombre = attribute.GetString("nombre");
									if(attribute.GetValue("valor") != null)newAttribute.Valor = (float)attribute.GetNumber("valor");
									
									newMetric.Atributos.Add(newAttribute);
								}
							}
							
							List<Jugada> tempListPlays = new List<Jugada>();
							
							if(element.GetValue("list_jugadas") != null)
							{
								JSONArray plays = element.GetArray("list_jugadas");
								for (int j = 0; j < plays.Length; j++) 
								{
									Jugada newPlay = new Jugada();
									JSONObject play = plays[j].Obj;
									if(play.GetValue("descripcion") != null)newPlay.Descripcion = play.GetString("descripcion");
									if(play.GetValue("fallos") != null)newPlay.Fallos = (float)play.GetNumber("fallos");
									if(play.GetValue("tiempoEjercicio") != null)newPlay.TiempoEjercicio = (float)play.GetNumber("tiempoEjercicio");
									if(play.GetValue("acierto") != null)newPlay.Acierto = (float)play.GetNumber("acierto");
									
									List<Atributo> tempListAtributes = new List<Atributo>();
									
									if(play.GetValue("list_atributos") != null)
									{
										JSONArray playattributes = play.GetArray("list_atributos");
										for (int m = 0; m < playattributes.Length; m++) 
										{
											Atributo newAttribute = new Atributo();
											JSONObject attribute = playattributes[m].Obj;
											if(attribute.GetValue("nombre") != null)newAttribute.Nombre = attribute.GetString("nombre");
											if(attribute.GetValue("valor") != null)newAttribute.Valor = (float)attribute.GetNumber("valor");
											
											tempListAtributes.Add(newAttribute);
										}
									}
									
									newPlay.Atributos = tempListAtributes;
									
									tempListPlays.Add(newPlay);
								}
							}
							
							newMetric.Jugadas = tempListPlays;
							
							newMetric.Enano = (int)element.GetNumber("enano");
							newMetric.Juego = element.GetString("juego");
							newMetric.Padre = (int)element.GetNumber("padre");
							newMetric.Conexion = element.GetString("conexion");
							newMetric.Descripcion = element.GetString("descripcion");
							newMetric.Nivel = (int)element.GetNumber("nivel");
							newMetric.Estrellas = (float)element.GetNumber("estrellas");
							newMetric.TiempoReferencia = (float)element.GetNumber("tiempoReferencia");
							newMetric.TiempoUsado = (float)element.GetNumber("tiempoUsado");
							newMetric.Score = (float)element.GetNumber("score");
							newMetric.UltimoEjercicio = (float)element.GetNumber("ultimoEjercicio");
							newMetric.Fallos = (float)element.GetNumber("fallos");
							newMetric.Aciertos = (float)element.GetNumber("aciertos");
							newMetric.EjercicioReferencia = (float)element.GetNumber("ejercicioReferencia");
							
							enano._metrics.Add(newMetric);
						}
					}
					// The roster entry whose username matches the last-login name becomes the
					// current profile. That entry is the same object as the one added to the
					// roster on the next line.
					if(enano.Username.Equals(_enanoActual.Username)) _enanoActual = enano;
					_enanoslogueados.Add(enano);
				}
			}
		}
	}
	
	public void SaveGame()
	{
		if(SystemConfig.getInstance().ModeDebug) Debug.Log("SaveGame");

		JSONObject newsaveJson = new JSONObject();
		// The session keys are written before the roster, so "UserInfo" is updated even when the
		// roster is null.
		newsaveJson.Add("_level",(double)_level);
		newsaveJson.Add("_enanoUsernameLastLogin",_enanoActual.Username);
		newsaveJson.Add("_access_token",_access_token);
		newsaveJson.Add("_login",_login);
		PlayerPrefs.SetString("UserInfo",newsaveJson.ToString());

		if(_enanoslogueados != null)
		{
			JSONArray lisEnanos = new JSONArray();
			foreach(Enano enanomio in _enanoslogueados)
			{
				Enano myenano = enanomio;
				JSONObject tempEnano = new JSONObject();
				// The roster entry whose username matches the current profile is written from
				// _enanoActual instead, so changes to the current profile that have not been
				// copied back into the roster are still saved.
				if(myenano.Username.Equals(_enanoActual.Username)) myenano = _enanoActual;
				tempEnano.Add("firstName",myenano.FirstName);
				tempEnano.Add("lastName",myenano.LastName);
				tempEnano.Add("age",myenano.Age);
				tempEnano.Add("avataresDesbloqueado",myenano.AvataresDesbloqueado);
				tempEnano.Add("avatarurl",myenano.Avatarurl);
				tempEnano.Add("level",myenano.Level);
				tempEnano.Add("id",myenano.Id);
				tempEnano.Add("pos",myenano.Pos);
				tempEnano.Add("username",myenano.Username);
				tempEnano.Add("password",myenano.Password);
				tempEnano.Add("rankingPosition",myenano.RankingPosition);
				tempEnano.Add("scoreTotal",myenano.ScoreTotal);
				JSONArray list_logros = new JSONArray();
				foreach(ObjectLogro mylogro in myenano.ListLogros)
				{
					JSONObject logro = new JSONObject();
					logro.Add("nombre",mylogro.Nombre);
					logro.Add("descripcion",mylogro.Descripcion);
					logro.Add("logrourl",mylogro.Logrourl);
					logro.Add("conseguido",mylogro.Conseguido);
					list_logros.Add(logro);
				}
				tempEnano.Add("list_logros",list_logros);
				//metrics
				JSONArray _metrics = new JSONArray();
				// Profiles with null metrics are written with an empty "_metrics" array, which
				// LoadData reads back as an empty list.
				if(myenano._metrics != null)
				{
					foreach(Partida metricaMia in myenano._metrics)
					{
						JSONObject metricaJson = new JSONObject();
						//list atributos
						JSONArray list_atributos = new JSONArray();
						foreach(Atributo atributomio in metricaMia.Atributos)
						{
							JSONObject tomeAtributo = new JSONObject();
							tomeAtributo.Add("nombre",atributomio.Nombre);
							tomeAtributo.Add("valor",atributomio.Valor);
							list_atributos.Add(tomeAtributo);
						}
						metricaJson.Add("list_atributos",list_atributos);
						
						JSONArray list_jugadas = new JSONArray();
						// A null Jugadas list is saved as an empty "list_jugadas" array.
						if(metricaMia.Jugadas != null)
						{
							foreach(Jugada jugadaMia in metricaMia.Jugadas)
							{
								JSONObject jugadaJson = new JSONObject();
								jugadaJson.Add("descripcion",jugadaMia.Descripcion);
								jugadaJson.Add("fallos",jugadaMia.Fallos);
								jugadaJson.Add("tiempoEjercicio",jugadaMia.TiempoEjercicio);
								jugadaJson.Add("acierto",jugadaMia.Acierto);
								//list atributos
								JSONArray list_atributos2 = new JSONArray();
								foreach(Atributo atributomio in jugadaMia.Atributos)
								{
									JSONObject tomeAtributo = new JSONObject();
									tomeAtributo.Add("nombre",atributomio.Nombre);
									tomeAtributo.Add("valor",atributomio.Valor);
									list_atributos2.Add(tomeAtributo);
								}
								jugadaJson.Add("list_atributos",list_atributos2);
								list_jugadas.Add(jugadaJson);
							}
						}
						metricaJson.Add("list_jugadas",list_jugadas);
						
						metricaJson.Add("enano",metricaMia.Enano);
						metricaJson.Add("juego",metricaMia.Juego);
						metricaJson.Add("padre",metricaMia.Padre);
						metricaJson.Add("conexion",metricaMia.Conexion);
						metricaJson.Add("descripcion",metricaMia.Descripcion);
						metricaJson.Add("nivel",metricaMia.Nivel);
						metricaJson.Add("estrellas",metricaMia.Estrellas);
						metricaJson.Add("tiempoReferencia",metricaMia.TiempoReferencia);
						metricaJson.Add("score",metricaMia.Score);
						metricaJson.Add("tiempoUsado",metricaMia.TiempoUsado);
						metricaJson.Add("ultimoEjercicio",metricaMia.UltimoEjercicio);
						metricaJson.Add("fallos",metricaMia.Fallos);
						metricaJson.Add("aciertos",metricaMia.Aciertos);
						metricaJson.Add("ejercicioReferencia",metricaMia.EjercicioReferencia);
						_metrics.Add(metricaJson);
					}
				}
				tempEnano.Add("_metrics",_metrics);
				lisEnanos.Add(tempEnano);
				// The array written so far is saved on each pass, so the last pass stores the
				// whole roster. An empty roster never reaches this line, which leaves the
				// previously stored "_enanoslogueados" value in place.
				PlayerPrefs.SetString("_enanoslogueados",lisEnanos.ToString());
	
			}
		}
	}
	
	/// <summary>
	/// Switches the current profile to the roster entry with the same username, and copies the
	/// current password into that entry first. If no entry matches, the current profile stays as it
	/// is.
	/// </summary>
	public void RestoreMyInfo()
	{
		//old user
		if(_enanoslogueados != null)
		{
			foreach(Enano enanomio in _enanoslogueados)
			{
				if(enanomio.Username.Equals(_enanoActual.Username))
				{
					enanomio.Password = _enanoActual.Password;
					_enanoActual = enanomio;
					break;
				}
			}
		}
	}
	
	#endregion
	
	/// <summary>
	/// Saves first, then wraps the current profile's metrics in a "metricas" array. Each element is
	/// the Partida's ToString output, with commas between elements. Two metrics give "{
	/// \"metricas\": [" + m0 + "," + m1 + "] }", and no metrics give "{ \"metricas\": [] }".
	/// </summary>
	public string getMetricsJSON()
	{
		SaveGame();
		string metricsString = "{ \"metricas\": [";
		for(int i=0;i<_enanoActual._metrics.Count;i++)
		{
			metricsString += _enanoActual._metrics[i].ToString();
			if(i<_enanoActual._metrics.Count-1) metricsString += ",";
		}
		metricsString += "] }";
		return metricsString;
	}
	
	/// <summary>
	/// Clears the current profile's metrics and saves right away, so the cleared list also replaces
	/// the stored one.
	/// </summary>
	public void ResetMetric()
	{
		_enanoActual._metrics = new List<Partida>();
		SaveGame();
	}
}
