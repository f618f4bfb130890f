/*
 * Checks parts of the menu after the splash: the help and lan panels sliding, the blur value
 * raised and lowered by held keys, the like button and badge, and texts switched by the system
 * language. Several tests restart the host with Host.Begin and wait out the splash again. This
 * shows that a choice made on one run, such as a checked hint or a like, still holds on the next.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuPartsTests : Play
{
	static float Y (string name)
	{
		return Host.Find (name).transform.position.y;
	}

	[Fact]
	public void HelpAndLanPanelsSlideAndACheckedHintStaysHidden ()
	{
		Run ("wait 4");
		// Four seconds covers the splash and the Menu load. Lan then sits at x about 305 and
		// slides to 900 when hidden.
		Assert.InRange (Host.Find ("lan").transform.position.x, 300f, 310f);
		Run ("press help SetShow", "wait 1");
		Assert.InRange (Y ("help"), -301f, -299f);
		Run ("press help SetHide", "press lan SetHide", "wait 1");
		Assert.InRange (Y ("help"), -901f, -899f);
		Assert.InRange (Host.Find ("lan").transform.position.x, 899f, 901f);
		Assert.Equal (1, Get<Image> ("hint").color.a);
		Run ("press hint Checked");
		Host.Begin ();
		Run ("wait 4");
		Assert.Equal (0, Get<Image> ("hint").color.a);
		Assert.False (Get<Animator> ("hint").enabled);
	}

	[Fact]
	public void LikeOpensTheStudiosPageAndStaysHiddenOnLaterRuns ()
	{
		Run ("wait 4", "press like Like");
		Assert.Contains ("open: https://www.facebook.com/samplestudio\n", output.ToString ());
		Assert.Throws<ArgumentException> (() => Host.Find ("like"));
		Host.Begin ();
		Run ("wait 4");
		Assert.Throws<ArgumentException> (() => Host.Find ("like"));
	}

	[Fact]
	public void FrenchShowsTheScenesTextsAndEnglishTheTextManagers ()
	{
		// systemLanguage reads LANG on each call, and the host restarts so that the scenes start
		// again under French.
		Environment.SetEnvironmentVariable ("LANG", "fr_FR.UTF-8");
		Host.Begin ();
		Run ("wait 4");
		Assert.Equal ("Géographie", Get<Text> ("themeName").text);
		Run ("press games SetVvvisible", "wait 1", "press Morpion Launch", "wait 1", "click case0", "click case3", "click case1", "click case4", "click case2");
		Assert.Equal ("Vainqueur", Get<TextMesh> ("text1").text);
		Run ("click finir", "wait 1");
		Assert.Equal ("Rejouer", Get<Text> ("replay").text);
		Assert.Equal ("save_fr", Get<Image> ("save").sprite.name);
		Host.Begin ();
		Run ("wait 4", "press theme0 Choose", "wait 1");
		Assert.Contains (QuizTests.Shown ("question"), QuizTests.Theme ("Theme0").Select (q => q.Element ("text").Value));
		Environment.SetEnvironmentVariable ("LANG", "en_GB.UTF-8");
		Host.Begin ();
		Run ("wait 4");
		Assert.Equal ("Geography", Get<Text> ("themeName").text);
		Run ("press games SetVvvisible", "wait 1", "press Morpion Launch", "wait 1", "click finir", "wait 1");
		Assert.Equal ("Replay", Get<Text> ("replay").text);
		Assert.Equal ("save_en", Get<Image> ("save").sprite.name);
	}

	[Fact]
	public void HoldingUpRaisesTheBlurAndDownLowersIt ()
	{
		// Held keys move the blur by about one per second: 2 seconds of Up give 2, then 1.5
		// seconds of Down leave 0.5.
		Run ("wait 4", "hold Up 2");
		Assert.InRange (Get<Renderer> ("blur").material.GetFloat ("_blurSizeXY"), 1.99f, 2.01f);
		Assert.Contains ("Current value: 1.99", Host.Show ());
		Run ("hold Down 1.5");
		Assert.InRange (Get<Renderer> ("blur").material.GetFloat ("_blurSizeXY"), 0.49f, 0.51f);
	}

	[Fact]
	public void TheBlurStaysWithinZeroAndTwenty ()
	{
		// 25 seconds of Up would reach 25 but stop at 20, and 21 seconds of Down from there stop
		// at 0.
		Run ("wait 4", "hold Up 25");
		Assert.Equal (20, Get<Renderer> ("blur").material.GetFloat ("_blurSizeXY"));
		Run ("hold Down 21");
		Assert.Equal (0, Get<Renderer> ("blur").material.GetFloat ("_blurSizeXY"));
	}

	[Fact]
	public void TheBadgeStaysOnlyWhenThePointsReachItsLevel ()
	{
		Run ("wait 4");
		Assert.Throws<ArgumentException> (() => Host.Find ("badge"));
		// 9 points keep the badge hidden and 10 show it, so its level is 10.
		PlayerPrefs.SetInt ("points", 9);
		Host.Begin ();
		Run ("wait 4");
		Assert.Throws<ArgumentException> (() => Host.Find ("badge"));
		PlayerPrefs.SetInt ("points", 10);
		Host.Begin ();
		Run ("wait 4");
		Assert.Equal ("badge", Get<Image> ("badge").sprite.name);
	}
}
