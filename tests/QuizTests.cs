/*
 * Plays the two-player quiz reached by choosing a theme in the menu and compares what the buttons
 * show with the theme XML files beside the test assembly. Shown, Answers and Right read the text
 * of a question or answer object and find a right or wrong button by its answerScript valid flag.
 * One player's buttons are named answer0 to answer3, the other's herAnswer0 to herAnswer3. The
 * tests cover scoring, the time bars, the recap's rows and totals, and the shuffle of answers.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class QuizTests : Play
{
	internal static XElement[] Theme (string name)
	{
		// Descendants finds question elements at any depth, in file order.
		return XDocument.Load (Path.Combine (AppContext.BaseDirectory, name + ".xml")).Descendants ("question").ToArray ();
	}

	internal static string Shown (string name)
	{
		// Line breaks become spaces, so a text split over several lines compares equal to the
		// single-line text in the XML.
		return Host.Find (name).GetComponentInChildren<TextMesh> ().text.Replace ("\n", " ");
	}

	static string[] Answers (string side)
	{
		return Enumerable.Range (0, 4).Select (i => Shown (side + i)).ToArray ();
	}

	static string Right (string side, bool valid = true)
	{
		// This parses as (valid == 1) == valid, so with valid false it returns the first button
		// whose flag is not 1, a wrong answer.
		return Enumerable.Range (0, 4).Select (i => side + i).First (n => Get<answerScript> (n).valid == 1 == valid);
	}

	static RecapQuizz Recap { get { return Get<RecapQuizz> ("RecapQuizz"); } }

	[Fact]
	public void ChoosingAThemeFadesTheThemesOutAndOpensTheQuizOnIt ()
	{
		Run ("wait 4", "press theme1 Choose", "wait 0.5");
		Assert.InRange (Get<Image> ("theme1").color.a, 0f, 0.5f);
		Run ("wait 0.5");
		Assert.Equal ("Quiz", Application.loadedLevelName);
		Assert.Contains (Shown ("question"), Theme ("Theme1EN").Select (q => q.Element ("text").Value));
	}

	[Fact]
	public void BothPlayersAnswerTheSameQuestionsAndTheRoundEndsOnTheRecap ()
	{
		Run ("wait 4", "press theme0 Choose", "wait 1");
		Assert.Equal (Shown ("question"), Shown ("herQuestion"));
		Assert.Equal (Answers ("answer").OrderBy (a => a), Answers ("herAnswer").OrderBy (a => a));
		string his = Right ("answer"), hers = Right ("herAnswer", false);
		Run ("touch " + his + " " + hers);
		Assert.Equal (new Color (0, 1, 0), Host.Find (his).GetComponentInChildren<SpriteRenderer> ().color);
		Assert.Equal (new Color (1, 0.5f, 0), Host.Find (hers).GetComponentInChildren<SpriteRenderer> ().color);
		Run ("wait 0.1");
		Assert.Equal ("1", Get<TextMesh> ("name1").text);
		Assert.Equal ("0", Get<TextMesh> ("name0").text);
		float height = Host.Find ("hisTime").transform.localScale.y;
		Run ("wait 10");
		Assert.True (Host.Find ("herTime").transform.localScale.y > height + 8);
		Run ("wait 25");
		// About 35 seconds after the first question, the quiz has handed over to Note.
		Assert.EndsWith ("scene Quiz\nscene Note\n", output.ToString ());
	}

	[Fact]
	public void TheRecapShowsEachQuestionBothAnswersAndTheScoreAndSlidesOpen ()
	{
		Run ("wait 4", "press theme0 Choose", "wait 1");
		string first = Shown ("question"), answer = Shown (Right ("answer")), herAnswer = Shown (Right ("herAnswer", false));
		// Three rounds, each right for him and wrong for her, give three recap rows scoring 1 - 0
		// and a 3 - 0 total.
		for (int i = 0; i < 3; i++)
			Run ("touch " + Right ("answer") + " " + Right ("herAnswer", false), "wait 1");
		Run ("wait 35");
		lineScript[] lines = Enumerable.Range (0, 3).Select (i => Get<lineScript> ("Line(Clone)#" + i)).ToArray ();
		Assert.Throws<ArgumentException> (() => Host.Find ("Line(Clone)#3"));
		Assert.Equal (first, lines [0].quest.GetComponent<Text> ().text);
		Assert.Equal (answer, lines [0].I.GetComponent<Text> ().text);
		Assert.Equal (herAnswer, lines [0].you.GetComponent<Text> ().text);
		Assert.All (lines, l => Assert.Equal ("1 - 0", l.score.GetComponent<Text> ().text));
		Assert.Equal ("3 - 0", Get<Text> ("totals").text);
		float x = lines [1].transform.position.x;
		Run ("press Line(Clone)#1 Apear", "wait 1");
		// Apear is expected to slide the row 77 units right and, when pressed again, back.
		Assert.Equal (x + 77, lines [1].transform.position.x);
		Run ("press Line(Clone)#1 Apear", "wait 1");
		Assert.Equal (x, lines [1].transform.position.x);
	}

	[Fact]
	public void TheRightAnswerIsFoundByItsTextAndScoresOncePerQuestion ()
	{
		Run ("wait 4", "press theme1 Choose", "wait 1");
		XElement question = Theme ("Theme1EN").First (q => q.Element ("text").Value == Shown ("question"));
		Assert.Equal (question.Descendants ("answer").First (a => a.Attribute ("valid").Value == "1").Value, Shown (Right ("answer")));
		// A second click on the same right answer adds nothing, and a wrong answer clicked a
		// second later adds nothing either, so hisTotal stays 1.
		Run ("click " + Right ("answer"), "click " + Right ("answer"), "wait 1");
		Assert.Equal (1, Recap.hisTotal);
		Run ("click " + Right ("answer", false), "wait 1");
		Assert.Equal (1, Recap.hisTotal);
		Assert.Equal (new[] { 1, 0 }, new[] { Recap.score [0, 0], Recap.score [1, 0] });
	}

	[Fact]
	public void TheRecapIsSizedToThePlayerWhoAnsweredMore ()
	{
		Run ("wait 4", "press theme0 Choose", "wait 1", "touch answer0", "wait 1", "touch answer0", "wait 1", "wait 35");
		Assert.Equal (new[] { 2, 3, 2 }, new[] { Recap.quest.Length, Recap.hisR.Length, Recap.herR.Length });
		Host.Begin ();
		Run ("wait 4", "press theme0 Choose", "wait 1", "touch herAnswer0", "wait 1", "wait 35");
		Assert.Equal (new[] { 1, 1, 2 }, new[] { Recap.quest.Length, Recap.hisR.Length, Recap.herR.Length });
	}

	[Fact]
	public void AQuestionWithTwoWrongAnswersShowsThemOnBothSides ()
	{
		Run ("wait 4", "press theme0 Choose", "wait 1");
		Application.LoadLevel ("Quiz");
		Host.Wait (Time.deltaTime);
		// The theme is swapped one frame after the reload and is shown after one more frame. With
		// only three answers, the fourth button is expected to be blank.
		Get<Quizhandler> ("Quizhandler").ThemesEN [0] = new TextAsset ("<quiz><question><text>Two plus two?</text><answers><answer valid=\"0\">Three</answer><answer valid=\"0\">Five</answer><answer valid=\"1\">Four</answer></answers></question></quiz>");
		Host.Wait (Time.deltaTime);
		Assert.Equal ("Two plus two?", Shown ("herQuestion"));
		Assert.Equal (new[] { "", "Five", "Four", "Three" }, Answers ("herAnswer").OrderBy (a => a));
		Assert.Equal ("Four", Shown (Right ("answer")));
	}

	[Fact]
	public void AShuffleKeepsEveryAnswerAndCanPutTheRightOneOnAnyButton ()
	{
		Run ("wait 4", "press theme0 Choose", "wait 1");
		var places = new bool[4];
		for (int run = 0; run < 60; run++) {
			Application.LoadLevel ("Quiz");
			Host.Wait (2 * Time.deltaTime);
			XElement question = Theme ("Theme0EN").First (q => q.Element ("text").Value == Shown ("question"));
			Assert.Equal (question.Descendants ("answer").Select (a => a.Value).OrderBy (a => a), Answers ("herAnswer").OrderBy (a => a));
			// The word "answer" is six letters long, so index 6 is the button's digit. If the
			// right answer landed on each button with equal chance, a given button would be missed
			// in all 60 runs with odds of (3/4)^60, about 3 in 100 million.
			places [Right ("answer") [6] - '0'] = true;
		}
		Assert.All (places, Assert.True);
	}
}
