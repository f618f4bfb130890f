/*
 * Drives the Note scene reached from Morpion's finir button: snapping or deleting a camera
 * picture, saving a message and picture size to PlayerPrefs, the photo zoom, the fades and back
 * buttons, and the notebook that shows a saved note after a restart. Play clears WEBCAM_IMAGE, so
 * the camera shows the stub's generated 64 by 48 frame unless a test names a PNG.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class NoteTests : Play
{
	void ToNote ()
	{
		Launch ("Morpion");
		Run ("click finir", "wait 1");
	}

	static RawImage Camera { get { return Get<RawImage> ("camera"); } }

	[Fact]
	public void ASnappedNoteIsSavedAndTheNoteGoesBackToTheMenu ()
	{
		ToNote ();
		Assert.IsType<WebCamTexture> (Camera.texture);
		Run ("press camera Snap");
		Assert.IsType<Texture2D> (Camera.texture);
		Assert.InRange (Get<Image> ("flash").color.a, 0.9f, 1f);
		Run ("type message Hello there", "press corner Submit", "wait 1");
		Assert.True (Get<Animation> ("note").isPlaying);
		Assert.Equal ("Hello there", PlayerPrefs.GetString ("note0"));
		// 64 and 48 are the generated frame's size, as no image file is named here.
		Assert.Equal (new[] { 64, 48 }, new[] { PlayerPrefs.GetInt ("pic0_w"), PlayerPrefs.GetInt ("pic0_h") });
		Run ("wait 2");
		Assert.True (Get<Text> ("replay").color.a > 0.5f);
		Run ("press replay Return", "wait 0.1");
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void ThePhotoZoomsInAndOutTheSaveImageFadesAndBackGoesToTheMenu ()
	{
		ToNote ();
		Run ("press polaroid Submit", "wait 1");
		Assert.True (Host.Find ("polaroid").transform.localScale.x >= 3.1f);
		Run ("press polaroid Submit", "wait 1");
		Assert.True (Host.Find ("polaroid").transform.localScale.x < 0.67f);
		Run ("press save disap", "wait 1");
		Assert.True (Get<Image> ("save").color.a < 0);
		Run ("press tip set", "wait 1");
		Assert.True (Get<Text> ("tip").color.a >= 1);
		Run ("press back retour", "wait 0.1");
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void TheNotebookShowsEachNoteWithItsPhotoAndOpens ()
	{
		string image = Path.GetTempFileName ();
		var picture = new Texture2D (5, 3);
		// Each red value is i*17 out of 255, a whole 8-bit level, so it survives the PNG encode
		// and decode unchanged: 17/255 becomes byte 17 and reads back as 17/255.
		picture.SetPixels (Enumerable.Range (0, 15).Select (i => new Color (i * 17 / 255f, 1, 0)).ToArray ());
		File.WriteAllBytes (image, picture.EncodeToPNG ());
		Environment.SetEnvironmentVariable ("WEBCAM_IMAGE", image);
		ToNote ();
		// The snapped frame is this 5 by 3 image, and the notebook later shows it with the same
		// pixels.
		Run ("press camera Snap", "type message Hello there", "press corner Submit", "wait 3", "press replay Return", "wait 2");
		Assert.Equal ("Hello there", Get<Text> ("text").text);
		Texture photo = Get<RawImage> ("photo").texture;
		Assert.Equal (new[] { 5, 3 }, new[] { photo.width, photo.height });
		Assert.Equal (picture.GetPixels (), ((Texture2D)photo).GetPixels ());
		Run ("press carnet SetShow", "wait 2");
		Assert.InRange (Host.Find ("carnet").transform.position.y, -1f, 0f);
		Assert.True (Host.Find ("cover").transform.localScale.x <= -1);
		Assert.InRange (Host.Find ("postIt(Clone)").transform.position.y, -51f, -49f);
		Run ("press carnetHint Checked");
		Host.Begin ();
		Run ("wait 4");
		Assert.Equal (0, Get<Image> ("carnetHint").color.a);
		Assert.False (Get<Animator> ("carnetHint").enabled);
		File.Delete (image);
	}

	[Fact]
	public void AnEmptyNoteShowsThePlaceholderInTheSystemLanguageAndNoPhotoWithoutSnap ()
	{
		ToNote ();
		Run ("press corner Submit", "wait 1", "press replay Return", "wait 1");
		// Without a snap no pic0 key is written, and the notebook photo stays empty.
		Assert.False (PlayerPrefs.HasKey ("pic0"));
		Assert.Null (Get<RawImage> ("photo").texture);
		Assert.Equal ("No message :/", Get<Text> ("text").text);
		Environment.SetEnvironmentVariable ("LANG", "fr_FR.UTF-8");
		Host.Begin ();
		Run ("wait 4");
		Assert.Equal ("Pas de message :/", Get<Text> ("text").text);
	}

	[Fact]
	public void DeleteGoesBackToTheLivePicture ()
	{
		ToNote ();
		// Delete after Snap is expected to put the live camera back, playing, and to hide the
		// flash.
		Run ("press camera Snap", "press camera Delete");
		Assert.True (((WebCamTexture)Camera.texture).isPlaying);
		Assert.Equal (0, Get<Image> ("flash").color.a);
	}
}
