// Game 4 "Bit Cifras II" (SceneMatematicas4), as its scene and prefab files would hold it: the four
// level prefabs (strips, board with Trigger1..9 and their chippos, cables, the units and tens slots,
// the light, the question), the chips for each text length and the cables, and the Mates4 time bar.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Matematicas4()
		{
			GameScene("SceneMatematicas4", () => new[] {
				Host.Prefab("Matematicas4/Level1"), Host.Prefab("Matematicas4/Level2"),
				Host.Prefab("Matematicas4/Level3"), Host.Prefab("Matematicas4/Level4") },
				new Vector3(0, 0, -10), new Vector3(100, 0, -10), () =>
				{
					MenuStartController help = GameObject.Find("MenuStart").GetComponent<MenuStartController>();
					help.messagelevel1 = new[] { "ARRASTRA LAS CIFRAS DEL NÚMERO A SUS HUECOS: DECENAS Y UNIDADES" };
					help.messagelevel2 = new[] { "LEE EL NÚMERO ESCRITO EN LETRAS Y ARRASTRA SUS CIFRAS A LAS DECENAS Y LAS UNIDADES" };
					help.messagelevel3 = new[] { "FORMA EL NÚMERO CON LAS DECENAS Y UNIDADES QUE TE DAN" };
					help.messagelevel4 = new[] { "FORMA EL NÚMERO QUE VA ANTES O DESPUÉS DEL QUE TE DAN" };
					MenuSolutionsController solutions = GameObject.Find("MenuSolutions").GetComponent<MenuSolutionsController>();
					solutions.showSolutionsLevel1 = solutions.showSolutionsLevel2 = solutions.showSolutionsLevel3 = solutions.showSolutionsLevel4 = true;
					solutions.messagelevel1 = "La primera cifra va en las decenas y la segunda en las unidades.";
					solutions.messagelevel2 = "Sesenta y ocho es 68: el 6 en las decenas y el 8 en las unidades.";
					solutions.messagelevel3 = "3 decenas + 6 unidades = 36: el 3 en decenas y el 6 en unidades.";
					solutions.messagelevel4 = "Después se suma 1 y antes se resta 1: después del 59 va el 60.";
				});

			Host.RegisterPrefab("Matematicas4/Chip1", () => Chip("GEChip1", 0.9f));
			Host.RegisterPrefab("Matematicas4/Chip2", () => Chip("GEChip2", 1.2f));
			Host.RegisterPrefab("Matematicas4/Chip3", () => Chip("GEChip3", 2.4f));
			Host.RegisterPrefab("Matematicas4/Chip4", () => Chip("GEChip4", 1.6f));
			Host.RegisterPrefab("Matematicas4/Cable1", () => Chip("GECable1", 0.9f));
			Host.RegisterPrefab("Matematicas4/Cable2", () => Chip("GECable2", 1.2f));
			Host.RegisterPrefab("Matematicas4/ProgressBarTimer", () =>
			{
				GameObject go = Obj("ProgressBarTimerMates4");
				Add<ProgressBarTimerGameControllerMates4>(go);
				return go;
			});

			Host.RegisterPrefab("Matematicas4/Level1", () => Mates4Level(1, new[] { -3f }, l => l.Cinta = Obj("Cinta", l.gameObject, -4, -3)));
			Host.RegisterPrefab("Matematicas4/Level2", () => Mates4Level(2, new[] { -2.4f, -3.8f }, l => l.Cinta = Obj("Cinta", l.gameObject, -4, -3)));
			Host.RegisterPrefab("Matematicas4/Level3", () => Mates4Level(3, new[] { -3f }, l =>
			{
				l.Cinta = Obj("Cinta", l.gameObject, -4, -3);
				l.Board = Obj("Board", l.gameObject, 4.5f, -0.5f);
				Add<SpriteRenderer>(l.Board, s => s.sprite = Host.Sprite("Board", 3.6f, 3.6f));
				for (int i = 0; i < 9; i++)
					Obj("chippos", Obj("Trigger" + (i + 1), l.Board, (i % 3 - 1) * 1.2f, (1 - i / 3) * 1.2f));
			}));
			Host.RegisterPrefab("Matematicas4/Level4", () => Mates4Level(4, new[] { -1.2f, -3.4f }, l => l.Cables = Obj("Cables", l.gameObject, -4, -2)));
		}

		// A chip (or cable) the player drags: its text, a trigger box, a kinematic body and its spring.
		static GameObject Chip(string name, float width)
		{
			GameObject go = Obj(name);
			Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite(name, width, 0.8f));
			Add<Rigidbody2D>(go, r => { r.isKinematic = true; r.gravityScale = 0; r.fixedAngle = true; });
			Add<BoxCollider2D>(go, b => { b.size = new Vector2(width, 0.8f); b.isTrigger = true; });
			Add<SpringJoint2D>(go, s => { s.enabled = false; s.frequency = 3; s.dampingRatio = 1; });
			Add<AnswerControllerMates4>(go);
			Add<ItemControllerMates4>(go);
			Text("answertext", go);
			return go;
		}

		// A level prefab: its controller and chip layout, the question, the light, the tens and units
		// slots (by PosicionCifra) and what the level lays its chips on.
		static GameObject Mates4Level(int level, float[] lines, System.Action<Level1Mates4> set)
		{
			GameObject go = Obj("Level" + level);
			Add<WordPositionMates4>(go, w => w.NumberOfLines = lines);
			Add<Level1Mates4>(go, l =>
			{
				l.level = level; l.exercise = 5; l.timeGame = 90;
				l.GEFinishGame = Host.Prefab("GEFinishGame"); l.GEHeartController = Host.Prefab("GEHeartController");
				l.progressBarTimerGame = Host.Prefab("Matematicas4/ProgressBarTimer");
				l.geAnswerLevel1 = Host.Prefab("Matematicas4/Chip1"); l.geAnswerLevel2 = Host.Prefab("Matematicas4/Chip2");
				l.geAnswerLevel3 = Host.Prefab("Matematicas4/Chip3"); l.geAnswerLevel4 = Host.Prefab("Matematicas4/Chip4");
				l.geCable1 = Host.Prefab("Matematicas4/Cable1"); l.geCable2 = Host.Prefab("Matematicas4/Cable2");
				l.questionText = Text("TextoPregunta", go, 0, 3.5f).GetComponent<TextMesh>();
				l.luz = Add<SpriteRenderer>(Obj("Luz", go, 5, 3.5f));
				l.spritesLuz = new[] { Host.Sprite("LuzAmarilla"), Host.Sprite("LuzVerde"), Host.Sprite("LuzRoja") };
				l.huecos = new[] { Slot("Unidad", go, 1), Slot("Decena", go, -1) };
				set(l);
			});
			return go;
		}

		static GameObject Slot(string name, GameObject level, float x)
		{
			GameObject go = Obj(name, level, x, 1.2f, 1);
			Add<SpriteRenderer>(go, s => s.sprite = Host.Sprite("Hueco", 1.4f, 1.4f));
			Add<BoxCollider2D>(go, b => { b.size = new Vector2(1.4f, 1.4f); b.isTrigger = true; });
			return go;
		}
	}
}
