// Ingles game 5 "Bit City" (SceneIngles5), as its scene and prefab files would hold it: the question at
// the top, the spoken instructions, the two city maps (GELevelIngles5: the map, one marker a cell in
// GEListGroupPositionsWalk, row by row as MapsIngles5 numbers them, and the landing strip), the panel of
// buttons, the robot, the planes, the help marker, the arrow over the building ahead, the effects, the
// four level prefabs (levels 1 and 2 on map 1, 3 and 4 on map 2) and the bonus round of places; the time
// bar is game 3's. The scene's camera is a perspective one that the level makes orthographic.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Ingles5()
		{
			GameScene("SceneIngles5", () => new[] {
				Host.Prefab("Ingles5/Level1"), Host.Prefab("Ingles5/Level2"),
				Host.Prefab("Ingles5/Level3"), Host.Prefab("Ingles5/Level4") },
				new Vector3(0, 0, -10), BonusCenter + new Vector3(0, 0, -10), () =>
				{
					GameObject pregunta = Obj("TextoPregunta", null, 0, 2);
					Add<SpriteRenderer>(pregunta, s => s.sprite = Host.Sprite("TextoPreguntaIngles5", 8, 0.8f));
					Text("questiontext", pregunta, 0, -0.4f);
					BonusScene(BonusCenter);
					MenuStartController help = GameObject.Find("MenuStart").GetComponent<MenuStartController>();
					help.messagelevel1 = new[] { "LLEVA AL ROBOT HASTA EL EDIFICIO QUE TE DICEN Y CONFIRMA CUANDO LO TENGA DELANTE" };
					help.messagelevel2 = new[] { "SIGUE LAS INDICACIONES CON EL ROBOT Y CONFIRMA EL EDIFICIO AL QUE LLEGAS" };
					help.messagelevel3 = new[] { "LLEVA AL ROBOT HASTA EL EDIFICIO QUE TE DICEN EN UNA CIUDAD MÁS GRANDE" };
					help.messagelevel4 = new[] { "SIGUE LAS INDICACIONES CON EL ROBOT EN UNA CIUDAD MÁS GRANDE" };
					MenuSolutionsController solutions = GameObject.Find("MenuSolutions").GetComponent<MenuSolutionsController>();
					solutions.showSolutionsLevel1 = solutions.showSolutionsLevel2 = solutions.showSolutionsLevel3 = solutions.showSolutionsLevel4 = true;
					solutions.messagelevel1 = solutions.messagelevel3 = "El robot debe tener delante el edificio que te dicen.";
					solutions.messagelevel2 = solutions.messagelevel4 = "Haz las órdenes en orden: left es izquierda y right, derecha.";
					// The instructions of JugadasLevelIngles5 (by their id) and, said when the robot gets there, the buildings.
					Add<AudiosInglesController>(GameObject.FindWithTag("MainCamera"), a =>
					{
						a.ListAudiosPreguntas = new AudioClip[32];
						for (int i = 0; i < a.ListAudiosPreguntas.Length; i++) a.ListAudiosPreguntas[i] = Host.Sound("PreguntaIngles5_" + i, 3f);
						a.ListAudiosRespuestas = new AudioClip[32];
						for (int i = 0; i < a.ListAudiosRespuestas.Length; i++) a.ListAudiosRespuestas[i] = Host.Sound("RespuestaIngles5_" + i, 1f);
					});
				}, false);

			Host.RegisterPrefab("Ingles5/Map1", () => MapIngles5(1, 7, 6, 0.7f, new Vector3(2.1f, -1.75f, 0)));
			Host.RegisterPrefab("Ingles5/Map2", () => MapIngles5(2, 9, 7, 0.75f, new Vector3(3, 0, 0)));
			Host.RegisterPrefab("Ingles5/Panel", () =>
			{
				GameObject go = Obj("GEPanel");
				Add<GUIIngles5>(go, g => g.styleButtons = System.Array.ConvertAll((GUIIngles5.actionButton[])System.Enum.GetValues(typeof(GUIIngles5.actionButton)), b => Style(b.ToString(), 128, 128)));
				return go;
			});
			Host.RegisterPrefab("Ingles5/Player", () =>
			{
				GameObject go = Obj("GEPlayer");
				GameObject sprite = Obj("GESpritePlayer", go, 0, 0, -0.5f);
				Add<SpriteRenderer>(sprite, s => { s.sprite = Host.Sprite("BitIngles5", 0.5f, 0.6f); s.sortingOrder = 20; });
				Add<PlayerControllerIngles5>(sprite);
				return go;
			});
			Host.RegisterPrefab("Ingles5/BitHelp", () =>
			{
				GameObject go = Obj("GEBitHelp");
				Add<SpriteRenderer>(Obj("GEHelp", go, 0, 0, -0.2f), s => s.sprite = Host.Sprite("GEHelpIngles5", 0.7f, 0.7f));
				Obj("GEShadow", go, 0, -0.2f, -0.1f);
				return go;
			});
			Host.RegisterPrefab("Ingles5/FlechaEdificio", () =>
			{
				GameObject go = Obj("FlechaEdificio");
				GameObject flecha = Obj("Flecha", go, 0, 0, -1);
				Add<SpriteRenderer>(flecha, s => s.sprite = Host.Sprite("FlechaEdificio", 0.4f, 0.4f));
				Add<FlechaEdificioIngles5>(go, f => { f.flecha = flecha; f.nombreEdificio = Text("NombreEdificio", go, 0, 0.35f).GetComponent<TextMesh>(); });
				return go;
			});
			foreach (string plane in new[] { "Plane12", "Plane34" })
			{
				string name = plane;
				Host.RegisterPrefab("Ingles5/" + name, () =>
				{
					GameObject go = Obj("GE" + name);
					Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("Avion" + name, 1.2f, 0.6f));
					return go;
				});
			}
			// The bonus round asks places in English (list 7), two answers a question.
			Host.RegisterPrefab("Ingles5/Bonus", () => BonusLevel(7, BonusCenter, true));
			for (int n = 1; n <= 4; n++)
			{
				int level = n;
				Host.RegisterPrefab("Ingles5/Level" + level, () =>
				{
					GameObject go = Obj("Level" + level);
					Add<LevelControllerIngles5>(go, l =>
					{
						l.level = level;
						l.isIngles = true;
						l.exercise = 6;
						l.timeGame = 150;
						l.GEFinishGame = Host.Prefab("GEFinishGame");
						l.progressBarTimerGame = Host.Prefab("Matematicas3/ProgressBar");
						l.GELevelIngles5 = Host.Prefab(level <= 2 ? "Ingles5/Map1" : "Ingles5/Map2");
						l.GEPanel = Host.Prefab("Ingles5/Panel");
						l.GEPlayer = Host.Prefab("Ingles5/Player");
						l.GEBitHelp = Host.Prefab("Ingles5/BitHelp");
						l.FlechaEdificio = Host.Prefab("Ingles5/FlechaEdificio");
						l.plane12GE = Host.Prefab("Ingles5/Plane12");
						l.plane34GE = Host.Prefab("Ingles5/Plane34");
						l.GEBonusLevel = Host.Prefab("Ingles5/Bonus");
						l.GEEffectRightAnswer = Effect("RightIngles5"); l.GEEffectFailAnswer = Effect("FailIngles5");
						l.GEEffectFailRobot = Effect("FailRobotIngles5"); l.GEEffectHelpShadow = Effect("HelpShadowIngles5");
						l.landingEffectGE = Effect("LandingIngles5"); l.hitEffect = Effect("HitIngles5");
						// The glow where the robot comes in, and the one on the help cell: both stopped by the level.
						l.GEEffectEnterBit = Effect("EnterBitIngles5"); Add<Reubicador>(l.GEEffectEnterBit);
						l.GEEffectHelp = Effect("HelpIngles5");
						// How far the camera pans from the map's centre, and the arrow's height over a building.
						l.limitsxL = -1.5f; l.limitsxR = 1.5f; l.limitsyBottom = -1.5f; l.limitsyTop = 1.5f;
						l.RecY = 0.45f;
					});
					return go;
				});
			}
		}

		// A city map of columns x rows cells of the given size around the origin, with its markers and the
		// landing strip where the plane comes down.
		static GameObject MapIngles5(int map, int columns, int rows, float cell, Vector3 landingStrip)
		{
			GameObject go = Obj("GELevelIngles5", null, 0, 0, 1);
			Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("MapaIngles5_" + map, columns * cell + 2, rows * cell + 1));
			GameObject walk = Obj("GEListGroupPositionsWalk", go, 0, 0, -0.5f);
			GameObject[] markers = new GameObject[columns * rows];
			for (int i = 0; i < markers.Length; i++)
			{
				markers[i] = Obj("Position" + i, walk, (i % columns - (columns - 1) / 2f) * cell, ((rows - 1) / 2f - i / columns) * cell);
				Add<SpriteRenderer>(markers[i], s => s.sprite = Host.Sprite("PositionIngles5", cell, cell));
			}
			Add<GroupListPositionsMapIngles5>(walk, g => g.myGroupListPositionsMaps = markers);
			Obj("LandingStrip", go, landingStrip.x, landingStrip.y, -0.5f);
			return go;
		}
	}
}
