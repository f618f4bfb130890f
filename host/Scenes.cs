using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes' layouts, in place of Unity's scene files: each object with the real scripts and
/// the values a scene would give them. A name with no layout loads an empty scene.
/// </summary>
public static class Scenes
{
	static readonly Color white = new Color (1, 1, 1), black = new Color (0, 0, 0);

	public static void Lay (string level)
	{
		Console.WriteLine ("scene " + level);
		switch (level) {
		case "Zalmefen":
			Zalmefen ();
			break;
		case "Menu":
			Menu ();
			break;
		}
	}

	static GameObject Obj (string name, float x = 0, float y = 0, GameObject parent = null, string tag = "Untagged")
	{
		var go = new GameObject (name) { tag = tag };
		go.transform.position = new Vector3 (x, y, 0);
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

	static GameObject Label (string name, string text, float x = 0, float y = 0, GameObject parent = null)
	{
		GameObject go = Obj (name, x, y, parent);
		go.AddComponent<Text> ().text = text;
		return go;
	}

	static Gradient Fade (Color from, Color to)
	{
		return new Gradient { colorKeys = new[] { new GradientColorKey (from, 0), new GradientColorKey (to, 1) } };
	}

	static void Zalmefen ()
	{
		GameObject background = Obj ("background");
		background.AddComponent<Image> ();
		background.AddComponent<disapearScript> ().g = Fade (white, black);
		Obj ("LOGO", 0, 0, background).AddComponent<Image> ().sprite = new Sprite ("logo");
	}

	static void Menu ()
	{
		Obj ("RecapQuizz").AddComponent<RecapQuizz> ();
		GameObject group = Obj ("group");
		group.AddComponent<BeginScript> ();
		group.AddComponent<apearScript> ();
		GameObject games = Obj ("games", 0, 0, group);
		gameChoose choose = games.AddComponent<gameChoose> ();
		choose.gamesName = new[] { "Morpion", "Quiz", "RedTap", "Pong" };
		choose.shown = Obj ("gamesShown", 0, 0, games).transform;
		choose.holder = Obj ("holder", 0, 600, games);
		for (int i = 0; i < 4; i++) {
			GameObject button = Obj (choose.gamesName [i], 200 * i - 300, 600, choose.holder);
			button.AddComponent<Image> ();
			butscript but = button.AddComponent<butscript> ();
			but.group = group;
			but.text = Label ("label", "", 200 * i - 300, 600, button);
			choose.games [i] = button;
		}
	}
}
