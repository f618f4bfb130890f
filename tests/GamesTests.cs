/*
 * Plays the game scenes through Host steps and checks what they show: noughts-and-crosses marks,
 * scores and Redo, the Pong countdown, the RedTap fades and the Escape key. Each test inherits
 * Play, so it starts on a fresh host, and most reach their game through Launch. Tap clicks board
 * cells named case0 to case8 in the order given.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GamesTests : Play
{
	static readonly int[][] Lines = {
		new[] { 0, 1, 2 }, new[] { 3, 4, 5 }, new[] { 6, 7, 8 }, new[] { 0, 3, 6 },
		new[] { 1, 4, 7 }, new[] { 2, 5, 8 }, new[] { 0, 4, 8 }, new[] { 2, 4, 6 }
	};

	static string Mark (int cell)
	{
		return Get<SpriteRenderer> ("case" + cell).sprite?.name;
	}

	void Tap (params int[] cells)
	{
		foreach (int cell in cells)
			Run ("click case" + cell);
	}

	[Fact]
	public void NoughtsAndCrossesMarksInTurnScoresAWinAndEndsOnTheNote ()
	{
		Launch ("Morpion");
		Run ("wait 3");
		// Cross, who marks first, takes 0, 1 and 2 while circle takes 3 and 4, so the fifth tap
		// completes the top row.
		Tap (0, 3, 1, 4, 2);
		Assert.Equal (new[] { "cross", "circle", "cross", "circle", "cross" }, new[] { 0, 3, 1, 4, 2 }.Select (Mark));
		Assert.Equal (new[] { "Winner", "Looser", "1", "0" }, new[] { "text1", "text2", "score", "score1" }.Select (n => Get<TextMesh> (n).text));
		Run ("wait 1");
		Assert.Equal (1, Get<TextMesh> ("Redo").color.a);
		Run ("click Redo", "click finir", "wait 2");
		Assert.Equal ("Note", Application.loadedLevelName);
		Assert.Equal ("0 - 1", Get<Text> ("totals").text);
	}

	[Fact]
	public void EveryLineWinsOnePointForEitherPlayer ()
	{
		foreach (int[] line in Lines)
			foreach (bool crossWins in new[] { true, false }) {
				Host.Begin ();
				Launch ("Morpion");
				int[] others = Enumerable.Range (0, 9).Except (line).ToArray ();
				int[] loser = others.Where (c => c != others [0]).Take (3).ToArray ();
				if (Lines.Any (l => l.All (loser.Contains)))
					loser = new[] { others [0], others [1], others [3] };
				// The winner's third cell closes the line on the fifth tap when cross wins and on
				// the sixth when circle wins, after the loser's three cells that form no line.
				for (int i = 0; i < 3; i++)
					if (crossWins)
						Tap (line [i], loser [i]);
					else
						Tap (loser [i], line [i]);
				Assert.Equal (crossWins ? "Winner" : "Looser", Get<TextMesh> ("text1").text);
				Assert.Equal (crossWins ? new[] { 1, 0 } : new[] { 0, 1 }, new[] { Get<morpionScript> ("morback").score1, Get<morpionScript> ("morback").score2 });
				Assert.True (Get<Collider> ("Redo").enabled);
			}
	}

	[Fact]
	public void AFullBoardStartsANewRoundAndRedoClearsTheBoard ()
	{
		Launch ("Morpion");
		// Cross gets 0, 2, 3, 7 and 8 and circle gets 1, 4, 5 and 6, which is no line for either,
		// so the ninth tap fills the board without a winner.
		Tap (0, 1, 2, 4, 3, 5, 7, 6, 8);
		Assert.All (Enumerable.Range (0, 9), c => Assert.Null (Mark (c)));
		Assert.Equal ("0", Get<TextMesh> ("score").text);
		Tap (0, 3, 1, 4, 2);
		Assert.False (Get<Collider> ("case5").enabled);
		Run ("click Redo");
		Assert.All (Enumerable.Range (0, 9), c => Assert.True (Mark (c) == null && Get<Collider> ("case" + c).enabled));
		Assert.False (Get<morpionScript> ("morback").won);
	}

	[Fact]
	public void TheBallGameCountsDownThenStartsTheBallAsTheBarsCloseIn ()
	{
		Launch ("Pong");
		Assert.Equal ("3", Get<Text> ("countdown").text);
		Run ("wait 2.6");
		Assert.Equal (new Vector3 (), Host.Find ("Quad").transform.position);
		Assert.True (Host.Find ("hisBar").transform.position.y > -8);
		Run ("wait 1.5");
		Assert.NotEqual (new Vector3 (), Host.Find ("Quad").transform.position);
		// Host.Find throws ArgumentException for a name it cannot find, which is how these tests
		// check that an object is gone.
		Assert.Throws<ArgumentException> (() => Host.Find ("countdown"));
	}

	[Fact]
	public void RedTapFadesInAndItsExitFadeOpensTheNote ()
	{
		PlayerPrefs.SetInt ("redtap", 1);
		Launch ("RedTap");
		Run ("wait 3");
		Assert.True (Get<GUITexture> ("hisDot").color.a > 1);
		Assert.Equal (1, Get<TextMesh> ("hisScore").color.a);
		disapearScript.disapear = true;
		Run ("wait 0.5");
		Assert.InRange (Get<GUITexture> ("hisDot").color.a, 0f, 1f);
		Run ("wait 1");
		Assert.Equal ("Note", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeGoesBackToTheMenuAndThePanelSlidesInAndOut ()
	{
		Launch ("Pong");
		Run ("wait 1");
		Assert.InRange (Host.Find ("panel").transform.position.y, -10.1f, -9.9f);
		Run ("press panel Disapear", "wait 1");
		Assert.InRange (Host.Find ("panel").transform.position.y, -20.1f, -19.9f);
		Run ("key Escape");
		Assert.Equal ("Menu", Application.loadedLevelName);
		Launch ("Morpion");
		Run ("key Escape");
		// The host writes one "scene" line per level it loads, so the last two show Escape leaving
		// Morpion for the Menu.
		Assert.EndsWith ("scene Morpion\nscene Menu\n", output.ToString ());
	}
}
