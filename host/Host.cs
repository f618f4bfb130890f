/*
 * Runs the game without a screen. Main first calls Begin, which registers Scenes.Lay as the layout
 * callback and loads Zalmefen. It then runs each command-line argument as one step through Do.
 * Steps fake input by filling the Input lists or sending messages with Engine.Send, then advance
 * frames with Engine.Frame. The first ArgumentException, whether from an unknown step, object,
 * method or key, stops the run: its message is printed and the exit code is 1.
 */
using System;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part. It begins at Zalmefen, runs each step, and prints a line
/// "scene NAME" each time a scene loads.
/// </summary>
public static class Host
{
	public static int Main (string[] args)
	{
		Begin ();
		try {
			foreach (string step in args)
				Do (step);
		} catch (ArgumentException e) {
			Console.WriteLine (e.Message);
			return 1;
		}
		return 0;
	}

	public static void Begin ()
	{
		Engine.layout = Scenes.Lay;
		Engine.Begin ("Zalmefen");
	}

	public static void Wait (double seconds)
	{
		// Steps are counted at 60 frames a second, rounded to the nearest frame: 0.5 gives 30
		// frames and 0.01 gives 1.
		for (int i = 0; i < Math.Round (seconds * 60); i++)
			Engine.Frame ();
	}

	/// <summary>One step: wait, click, touch, press, type, key, hold or show.</summary>
	public static void Do (string step)
	{
		string[] words = step.Split (' ');
		string rest = step.Substring (words [0].Length).Trim ();
		switch (words [0]) {
		case "wait":
			Wait (double.Parse (rest, System.Globalization.CultureInfo.InvariantCulture));
			break;
		case "click":
			GameObject clicked = Find (rest);
			// Only an object with an enabled collider passes OnMouseDown to its scripts, but a
			// frame runs either way.
			if (clicked.collider != null && clicked.collider.enabled)
				foreach (MonoBehaviour script in Scripts (clicked))
					Engine.Send (script, "OnMouseDown");
			Engine.Frame ();
			break;
		case "touch":
			// Every named object adds one began touch at its position, so all of them arrive in
			// the same frame.
			foreach (string name in words.Skip (1)) {
				Vector3 p = Find (name).transform.position;
				Input.touchList.Add (new Touch { position = new Vector2 (p.x, p.y), phase = TouchPhase.Began });
			}
			Engine.Frame ();
			break;
		case "press":
			// GetMethod with Type.EmptyTypes finds only a public method without parameters. The
			// first script on the object itself that has one is chosen.
			MonoBehaviour target = Scripts (Find (words [1])).FirstOrDefault (s => s.GetType ().GetMethod (words [2], Type.EmptyTypes) != null);
			if (target == null)
				throw new ArgumentException ("unknown method: " + words [1] + " " + words [2]);
			Engine.Send (target, words [2]);
			Engine.Frame ();
			break;
		case "type":
			Find (words [1]).GetComponent<Text> ().text = rest.Substring (words [1].Length).Trim ();
			break;
		case "key":
			// The name must match a KeyCode member; Enum.Parse throws ArgumentException otherwise,
			// which Main reports.
			Input.keysDown.Add ((KeyCode)Enum.Parse (typeof(KeyCode), rest));
			Engine.Frame ();
			break;
		case "hold":
			Input.buttons.Add (words [1]);
			Wait (double.Parse (words [2], System.Globalization.CultureInfo.InvariantCulture));
			// The button is released after the waited frames without running a further frame.
			Input.buttons.Remove (words [1]);
			break;
		case "show":
			Console.Write (Show ());
			break;
		default:
			throw new ArgumentException ("unknown step: " + step);
		}
	}

	static MonoBehaviour[] Scripts (GameObject go)
	{
		// GetComponentsInChildren also returns the children's scripts; the filter keeps those on
		// go itself.
		return go.GetComponentsInChildren<MonoBehaviour> ().Where (s => s.gameObject == go).ToArray ();
	}

	/// <summary>An active object by name; "NAME#K" is the K-th (from 0) of those so named.</summary>
	public static GameObject Find (string name)
	{
		string[] parts = name.Split ('#');
		// For "answer#1", k is 1 and the second live "answer" is returned; with no "#", k is 0.
		int k = parts.Length > 1 ? int.Parse (parts [1]) : 0;
		GameObject go = Engine.Live ().Where (o => o.name == parts [0]).ElementAtOrDefault (k);
		if (go == null)
			throw new ArgumentException ("unknown object: " + name);
		return go;
	}

	/// <summary>The scene's name, then a line for each active object and what it shows.</summary>
	public static string Show ()
	{
		var s = new StringBuilder ("show " + Application.loadedLevelName + "\n");
		foreach (GameObject go in Engine.Live ()) {
			s.Append ("  " + go.name + " " + go.transform.position + " scale " + go.transform.localScale);
			string text = go.GetComponent<Text> ()?.text ?? go.GetComponent<TextMesh> ()?.text;
			if (text != null)
				s.Append (" text \"" + text.Replace ("\n", "\\n") + "\"");
			// The first of these components found gives the colour, in this order, and only its
			// alpha is printed.
			Color? color = go.GetComponent<Graphic> ()?.color ?? go.GetComponent<SpriteRenderer> ()?.color ?? go.GetComponent<TextMesh> ()?.color ?? go.GetComponent<GUITexture> ()?.color;
			if (color != null)
				s.Append (" alpha " + color.Value.a.ToString ("0.##", System.Globalization.CultureInfo.InvariantCulture));
			Sprite sprite = go.GetComponent<Image> ()?.sprite ?? go.GetComponent<SpriteRenderer> ()?.sprite;
			if (sprite != null)
				s.Append (" sprite " + sprite.name);
			Texture texture = go.GetComponent<RawImage> ()?.texture;
			if (texture != null)
				s.Append (" texture " + texture.width + "x" + texture.height);
			if (go.collider != null)
				s.Append (" collider " + (go.collider.enabled ? "on" : "off"));
			if (Engine.gui.TryGetValue (go, out string gui))
				s.Append (" gui \"" + gui.Replace ("\n", "\\n") + "\"");
			s.Append ("\n");
		}
		return s.ToString ();
	}
}
