/*
 * Checks start-up and game launching: the splash logo fade and the two scene changes after it, the
 * games list sliding in with four labels, a launch fading the menu into its scene, and RedTap
 * staying shut until the redtap PlayerPrefs key is set.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void SplashFadesItsLogoThenOpensTheMenu ()
	{
		Run ("wait 2");
		Assert.InRange (Get<Image> ("LOGO").color.a, 0f, 0.9f);
		// At 3.4 seconds Zalmefen is loaded, and by 3.6 the Menu has followed.
		Run ("wait 1.4");
		Assert.Equal ("Zalmefen", Application.loadedLevelName);
		Run ("wait 0.2");
		Assert.Equal ("scene Zalmefen\nscene Menu\n", output.ToString ());
	}

	[Fact]
	public void GamesSlideInWithTheirNamesAndLaunchFadesTheMenuIntoTheGame ()
	{
		Run ("wait 4");
		Assert.Equal (600, Host.Find ("holder").transform.position.y);
		Run ("press games SetVvvisible", "wait 1");
		Assert.Equal (0, Host.Find ("holder").transform.position.y);
		Assert.Equal (new[] { "Morpion", "Quiz", "RedTap", "Pong" }, new[] { 0, 1, 2, 3 }.Select (i => Get<Text> ("label#" + i).text));
		Run ("press Pong Launch", "wait 0.5");
		Assert.InRange (Get<Image> ("Pong").color.a, 0f, 0.5f);
		Run ("wait 0.5");
		Assert.Equal ("Pong", Application.loadedLevelName);
	}

	[Fact]
	public void RedTapStaysShutUntilItsKeyIsSet ()
	{
		Launch ("RedTap");
		Assert.Equal ("Menu", Application.loadedLevelName);
		PlayerPrefs.SetInt ("redtap", 1);
		Run ("press RedTap Launch", "wait 1");
		Assert.Equal ("RedTap", Application.loadedLevelName);
	}
}
