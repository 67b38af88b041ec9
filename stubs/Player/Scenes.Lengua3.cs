// Lengua game 3 "Bit Sinonimos" (SceneLengua3), as its scene and prefab files would hold it: the ship
// with its force field and word marker, the kind labels, the walls that keep the asteroids on screen,
// and the four level prefabs with the asteroid they instantiate.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Lengua3()
		{
			GameScene("SceneLengua3", () => new[] {
				Host.Prefab("Lengua3/Level1"), Host.Prefab("Lengua3/Level2"), Host.Prefab("Lengua3/Level3"), Host.Prefab("Lengua3/Level4") },
				new Vector3(0, 0, -10), new Vector3(100, 0, -10), () =>
				{
					Add<SpriteRenderer>(Obj("fondo_level"), s => { s.sprite = Host.Sprite("FondoLengua3", 14, 10); s.sortingOrder = -10; });
					Add<SpriteRenderer>(Obj("BaseNave"), s => s.sprite = Host.Sprite("BaseNave", 4, 1.6f));
					// The field sits behind the asteroids, out of raycasts and picking (layer Ignore Raycast).
					GameObject campo = Obj("CampoDeFuerza", null, 0, -2.8f, 1);
					campo.layer = 2;
					Add<SpriteRenderer>(campo, s => s.sprite = Host.Sprite("CampoDeFuerza", 2, 2));
					Add<CircleCollider2D>(campo, c => { c.isTrigger = true; c.radius = 1f; });
					Add<ForceFieldTrigger>(campo);
					Text("answertext", Obj("MarkerPalabra", null, 0, -4.5f));
					string[] tipos = { "sinonimos", "antonimos", "polisemicas", "familia" };
					string[] titulos = { "Sinónimos", "Antónimos", "Polisémicas", "Familia de palabras" };
					for (int i = 0; i < tipos.Length; i++) Text(tipos[i], null, 0, -3.9f, titulos[i]).GetComponent<MeshRenderer>().enabled = false;
					Obj("MarkerAsteroids", null, 0, 2);
					GameObject limites = Obj("Limites");
					float[,] muros = { { -7.2f, 0, 1, 12 }, { 7.2f, 0, 1, 12 }, { 0, 5.5f, 16, 1 }, { 0, -5.5f, 16, 1 } };
					for (int i = 0; i < 4; i++)
						Add<BoxCollider2D>(Obj("Muro" + i, limites, muros[i, 0], muros[i, 1]), b => { b.size = new Vector2(muros[i, 2], muros[i, 3]); });
					MenuStartController start = GameObject.Find("MenuStart").GetComponent<MenuStartController>();
					start.messagelevel1 = new[] { "LLEVA AL CAMPO DE FUERZA LOS ASTEROIDES CON EL SINÓNIMO O EL ANTÓNIMO DE LA PALABRA, COMO PIDE EL CARTEL" };
					start.messagelevel2 = new[] { "LLEVA AL CAMPO DE FUERZA LOS ASTEROIDES QUE PIDE EL CARTEL: SINÓNIMOS, ANTÓNIMOS O POLISÉMICAS" };
					start.messagelevel3 = new[] { "LLEVA AL CAMPO DE FUERZA LOS ASTEROIDES QUE PIDE EL CARTEL: SINÓNIMOS, ANTÓNIMOS, POLISÉMICAS O FAMILIA DE PALABRAS" };
					start.messagelevel4 = new[] { "LLEVA AL CAMPO DE FUERZA LOS ASTEROIDES QUE PIDE EL CARTEL, AHORA ENTRE EL DOBLE DE ASTEROIDES" };
					MenuSolutionsController solutions = GameObject.Find("MenuSolutions").GetComponent<MenuSolutionsController>();
					solutions.showSolutionsLevel1 = solutions.showSolutionsLevel2 = solutions.showSolutionsLevel3 = solutions.showSolutionsLevel4 = true;
					solutions.messagelevel1 = "Sinónimo: significa lo mismo; antónimo: lo contrario.";
					solutions.messagelevel2 = "Polisémica: una palabra de varios significados, como banco.";
					solutions.messagelevel3 = solutions.messagelevel4 = "Familia: palabras de la misma raíz, como pan, panadero, panadería.";
				});

			Host.RegisterPrefab("Lengua3/Asteroid", () =>
			{
				GameObject go = Obj("Asteroid");
				Add<AnswerControllerLengua3>(go);
				Text("answertext", go, 0, 0, "").transform.localScale = new Vector3(4, 4, 1);
				Add<SpriteRenderer>(Obj("Resplandor", go), s => s.enabled = false);
				return go;
			});
			for (int n = 1; n <= 4; n++)
			{
				int level = n;
				Host.RegisterPrefab("Lengua3/Level" + level, () =>
				{
					GameObject go = Obj("Level" + level);
					Add<Level1Lengua3>(go, l =>
					{
						l.level = level;
						l.GEFinishGame = Host.Prefab("GEFinishGame");
						l.GEHeartController = Host.Prefab("GEHeartController");
						l.geAnswerLevel1 = Host.Prefab("Lengua3/Asteroid");
						l.AsteroidsSprites = new[] { Host.Sprite("Asteroide0", 5.2f, 5.2f), Host.Sprite("Asteroide1", 5.2f, 5.2f), Host.Sprite("Asteroide2", 5.2f, 5.2f) };
						l.AsteroidsSpritesOn = new[] { Host.Sprite("AsteroideOn0", 5.2f, 5.2f), Host.Sprite("AsteroideOn1", 5.2f, 5.2f), Host.Sprite("AsteroideOn2", 5.2f, 5.2f) };
						l.progressBarTimerGame = Host.BuildAsset(() =>
						{
							GameObject b = Obj("ProgressBarTimerGame");
							Add<ProgressBarTimerGameController>(b, p => p.myPositionScreen = ProgressBarTimerGameController.PositionScreen.TopCenter);
							return b;
						});
						l.RightAnimation = Effect("RightLengua3");
						l.FailAnimation = Effect("FailLengua3");
						l.EfectoImpacto = Effect("ImpactoLengua3");
					});
					return go;
				});
			}
		}
	}
}
