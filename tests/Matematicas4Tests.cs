using System.Collections.Generic;
using EngineHost;
using UnityEngine;
using Xunit;

public class Matematicas4Tests
{
	// The chips the player can still drag.
	static List<GameObject> Chips()
	{
		return Host.Objects.FindAll(o => o.GetComponent<ItemControllerMates4>() != null);
	}

	// Drags a chip onto the slot of a place: one with that place's digit when right, another otherwise.
	static GameObject Drop(Level1Mates4 level, PosicionCifra place, bool right)
	{
		JugadaRespuestasGeneral jugada = level.actualJugadaRespuestas[level.move];
		object digit = jugada.respuestas[jugada.indicerespuestacorrecta[(int)place]];
		GameObject chip = Chips().Find(c => jugada.respuestas[c.GetComponent<AnswerControllerMates4>().answerindex].Equals(digit) == right);
		Host.DragObject(chip, level.huecos[(int)place].transform.position);
		return chip;
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void EachLevelPlaysFromStartMenuToEndMenu(int n)
	{
		Game.Play("SceneMatematicas4", n, 4);
		Game.StartLevel();
		Level1Mates4 level = Game.Level<Level1Mates4>();
		HeartsController hearts = level.GetComponentInChildren<HeartsController>();
		Assert.Equal(LuzColorMates4.Amarilla, level.colorLuz);
		GameObject wrong = Drop(level, PosicionCifra.Decena, false);
		Assert.Equal(LuzColorMates4.Roja, level.colorLuz);
		Assert.Equal(2, hearts.actualLives);
		Assert.Equal(wrong.GetComponent<ItemControllerMates4>().startposition, (Vector2)wrong.transform.position);
		for (int i = 0; i < level.exercise; i++)
		{
			// The next move is laid when all its chips can be dragged.
			Assert.True(Host.RunUntil(() => Chips().Count == level.actualJugadaRespuestas[level.move].respuestas.Count, 2f));
			// Each move lays its chips apart, on the lines of its layout.
			List<Vector3> spots = Chips().ConvertAll(c => c.transform.position);
			Assert.Equal(spots.Count, new HashSet<Vector3>(spots).Count);
			Drop(level, PosicionCifra.Decena, true);
			Assert.Equal(LuzColorMates4.Verde, level.colorLuz);
			Drop(level, PosicionCifra.Unidad, true);
		}
		Assert.True(Game.Shows(Game.Text.ButtonRepeat, 3f));
		Assert.Equal(10, level.totalRights);
		Assert.Equal(3, MenuEndController.star);
		Assert.Equal(3, Host.Drawn.FindAll(c => c.Image == "Star").Count);
		Assert.Empty(Host.Errors);
	}

	// A chip dropped off the slots, or on a filled one, goes back at no cost; the third wrong one ends the game.
	[Fact]
	public void StrayChipsGoBackAndTheThirdWrongChipEndsTheGame()
	{
		Game.Play("SceneMatematicas4");
		Game.StartLevel();
		Level1Mates4 level = Game.Level<Level1Mates4>();
		HeartsController hearts = level.GetComponentInChildren<HeartsController>();
		Drop(level, PosicionCifra.Decena, true);
		GameObject stray = Chips()[0];
		Host.DragObject(stray, new Vector3(3, 0, 0));
		Host.DragObject(stray, level.huecos[(int)PosicionCifra.Decena].transform.position);
		Assert.Equal(stray.GetComponent<ItemControllerMates4>().startposition, (Vector2)stray.transform.position);
		Assert.Equal(LuzColorMates4.Verde, level.colorLuz);
		Assert.Equal(3, hearts.actualLives);
		for (int i = 0; i < 3; i++)
			Drop(level, PosicionCifra.Unidad, false);
		Assert.True(level.die);
		Assert.True(Game.Shows("CERRAR", 3f));
		Game.Click("CERRAR");
		Assert.True(Game.Shows(Game.Text.ButtonRepeat, 3f));
		Assert.Equal(0, MenuEndController.star);
		Assert.Empty(Host.Errors);
	}
}
