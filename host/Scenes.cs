/*
 * Builds every scene in code when Engine loads a level. Lay prints the scene line and then calls
 * that level's builder. The builders create objects through Obj and its helpers Label, Mesh,
 * Sprite and Card, attach the game's scripts, and fill their public fields. Objects meant to be
 * copied at run time are built like the others and then handed to Engine.Prefab, which takes them
 * out of the scene. Quiz reads its question themes from XML files beside the executable.
 */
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
		// The scene line is printed for every name, including names with no case below, which then
		// lay nothing.
		Console.WriteLine ("scene " + level);
		switch (level) {
		case "Zalmefen":
			Zalmefen ();
			break;
		case "Menu":
			Menu ();
			break;
		case "Quiz":
			Quiz ();
			break;
		case "Note":
			Note ();
			break;
		case "Morpion":
			Morpion ();
			break;
		case "RedTap":
			RedTap ();
			break;
		case "Pong":
			Pong ();
			break;
		}
	}

	static GameObject Obj (string name, float x = 0, float y = 0, GameObject parent = null, string tag = "Untagged")
	{
		// The tag must be set here, because scripts in these scenes look objects up by the tags
		// "sprite" and "textmesh".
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

	static GameObject Mesh (string name, string text, float x = 0, float y = 0, GameObject parent = null, string tag = "Untagged")
	{
		GameObject go = Obj (name, x, y, parent, tag);
		go.AddComponent<TextMesh> ().text = text;
		return go;
	}

	static GameObject Sprite (string name, float x = 0, float y = 0, GameObject parent = null, string tag = "Untagged")
	{
		GameObject go = Obj (name, x, y, parent, tag);
		go.AddComponent<SpriteRenderer> ();
		return go;
	}

	static Gradient Fade (Color from, Color to)
	{
		// Two keys give a straight blend: from at time 0, to at time 1.
		return new Gradient { colorKeys = new[] { new GradientColorKey (from, 0), new GradientColorKey (to, 1) } };
	}

	static void Zalmefen ()
	{
		GameObject background = Obj ("background");
		background.AddComponent<Image> ();
		// The background fades from white to black.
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
			// x is 200·i − 300, so the four buttons sit at −300, −100, 100 and 300, on the
			// holder's row at y 600.
			GameObject button = Obj (choose.gamesName [i], 200 * i - 300, 600, choose.holder);
			button.AddComponent<Image> ();
			butscript but = button.AddComponent<butscript> ();
			but.group = group;
			but.text = Label ("label", "", 200 * i - 300, 600, button);
			choose.games [i] = button;
		}
		GameObject carnet = Obj ("carnet");
		carnetScript book = carnet.AddComponent<carnetScript> ();
		// The notebook moves between these two points: hidden below the screen at y −900 and shown
		// at 0.
		book.hiden = Obj ("carnetHidden", 0, -900).transform;
		book.shown = Obj ("carnetShown", 0, 0).transform;
		Obj ("cover", 0, 0, carnet).AddComponent<Image> ().sprite = new Sprite ("cover");
		Obj ("shadow", 0, 0, carnet).AddComponent<Image> ().color = new Color (0, 0, 0, 0);
		GameObject carnetHint = Obj ("carnetHint", 150, 0, carnet);
		carnetHint.AddComponent<Animator> ();
		carnetHint.AddComponent<Image> ();
		carnetHint.AddComponent<carnetCheck> ();
		GameObject postIt = Obj ("postIt");
		postIt.AddComponent<Image> ().sprite = new Sprite ("postit");
		Obj ("photo", 0, 20, postIt).AddComponent<RawImage> ();
		Label ("text", "", 0, -30, postIt);
		// Prefab takes the post-it and its children out of the live scene, so only copies made by
		// MessagesScript appear.
		Obj ("messages", 0, 0, carnet).AddComponent<MessagesScript> ().postIt = Engine.Prefab (postIt);
		var texts = new Text[2];
		for (int i = 0; i < 2; i++) {
			GameObject theme = Obj ("theme" + i, 200 * i - 100, -200, group);
			theme.AddComponent<Image> ();
			theme.AddComponent<themeScript> ().id = i;
			texts [i] = Label ("themeName", i == 0 ? "Géographie" : "Sciences", 200 * i - 100, -200, theme).GetComponent<Text> ();
		}
		GameObject help = Label ("help", "Choisissez un jeu, puis jouez face à face.", 0, -900);
		helpScript helpPanel = help.AddComponent<helpScript> ();
		helpPanel.hiden = Obj ("helpHidden", 0, -900).transform;
		helpPanel.shown = Obj ("helpShown", 0, -300).transform;
		GameObject hint = Obj ("hint", 300, 400);
		hint.AddComponent<Animator> ();
		hint.AddComponent<Image> ();
		hint.AddComponent<indicationHelp> ();
		GameObject lan = Label ("lan", "Deux joueurs, un seul téléphone.", 900, 0);
		LAN lanPanel = lan.AddComponent<LAN> ();
		lanPanel.hiden = Obj ("lanHidden", 900, 0).transform;
		lanPanel.shown = Obj ("lanShown", 300, 0).transform;
		GameObject like = Label ("like", "Aimez notre page !", -300, 400);
		like.AddComponent<likeScript> ();
		GameObject badge = Obj ("badge", 300, 300);
		badge.AddComponent<Image> ().sprite = new Sprite ("badge");
		pointScript points = badge.AddComponent<pointScript> ();
		points.nomJoueur = "points";
		points.point = 10;
		GameObject blur = Obj ("blur");
		blur.AddComponent<Renderer> ();
		blur.AddComponent<BlurControl> ();
		textManager english = Obj ("textManager").AddComponent<textManager> ();
		// texts and anglo pair up by index: the English string at each index replaces the French
		// text at that index.
		english.texts = new[] { texts [0], texts [1], help.GetComponent<Text> (), lan.GetComponent<Text> (), like.GetComponent<Text> () };
		english.anglo = new[] { "Geography", "Science", "Pick a game, then play face to face.", "Two players, one phone.", "Like our page!" };
	}

	static TextAsset Theme (string name)
	{
		// Each theme is the XML file of that name in the executable's folder. A missing file makes
		// File.ReadAllText throw, and the scene is not laid out.
		return new TextAsset (File.ReadAllText (Path.Combine (AppContext.BaseDirectory, name + ".xml")));
	}

	/// <summary>A question or an answer: its text and its backing sprite are children.</summary>
	static GameObject Card<T> (string name, float x, float y) where T : Component, new()
	{
		GameObject go = Obj (name, x, y);
		go.AddComponent<T> ();
		// The tags on the two children let them be found by tag rather than through fields.
		Mesh ("text", "", x, y, go, "textmesh");
		Sprite ("GameObject", x, y, go, "sprite");
		return go;
	}

	static GameObject Answer (string name, float x, float y)
	{
		// Card gives each answer its answerScript, text child and sprite child. The three colours
		// are then set on the answerScript.
		GameObject go = Card<answerScript> (name, x, y);
		answerScript answer = go.GetComponent<answerScript> ();
		answer.green = new Color (0, 1, 0);
		answer.orange = new Color (1, 0.5f, 0);
		answer.blue = new Color (0, 0.5f, 1);
		go.AddComponent<Collider> ();
		// The stub's raycast hits within half the scale on each side, so each answer takes touches
		// in a 2.8 by 1.5 box.
		go.transform.localScale = new Vector3 (2.8f, 1.5f, 1);
		return go;
	}

	static void Quiz ()
	{
		Fond ("Quiz");
		Quizhandler quiz = Obj ("Quizhandler").AddComponent<Quizhandler> ();
		quiz.g = Fade (new Color (0, 1, 0), new Color (1, 0, 0));
		quiz.Themes = new[] { Theme ("Theme0"), Theme ("Theme1") };
		quiz.ThemesEN = new[] { Theme ("Theme0EN"), Theme ("Theme1EN") };
		quiz.timerSquares = new[] { Sprite ("hisTime", -8, -6), Sprite ("herTime", 8, 6) };
		quiz.question = Card<QuestionScript> ("question", 0, -2);
		quiz.herQuestion = Card<QuestionScript> ("herQuestion", 0, 2);
		quiz.answers = new GameObject[4];
		quiz.herAnswers = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			// His answers sit at x −4.5, −1.5, 1.5 and 4.5 along y −4. Hers are mirrored along y
			// 4, so herAnswer0 faces answer3. The spacing of 3 leaves a gap of 0.2 between boxes.
			quiz.answers [i] = Answer ("answer" + i, 3 * i - 4.5f, -4);
			quiz.herAnswers [i] = Answer ("herAnswer" + i, 4.5f - 3 * i, 4);
		}
		Mesh ("name1", "", -8, -8);
		Mesh ("name0", "", 8, 8);
	}

	static void Note ()
	{
		GameObject recap = Obj ("recap");
		LineRecapScript lines = recap.AddComponent<LineRecapScript> ();
		lines.posInit = Obj ("posInit", -300, 200, recap).transform;
		// One empty slot, as the scene sized it: the recap of a single question.
		lines.lines = new GameObject[1];
		GameObject line = Obj ("Line");
		lineScript row = line.AddComponent<lineScript> ();
		row.quest = Label ("quest", "", 0, 0, line);
		row.you = Label ("you", "", 0, 40, line);
		row.I = Label ("I", "", 0, -40, line);
		row.score = Label ("score", "", 0, -80, line);
		// pos0 is at the line's origin and pos1 is 60 to its left.
		row.pos = new[] { Obj ("pos0", 0, 0, line).transform, Obj ("pos1", -60, 0, line).transform };
		row.panel = Obj ("panel", 0, 0, line);
		row.panel.AddComponent<Image> ();
		// The row becomes a template; LineRecapScript is given it to make copies.
		lines.Line = Engine.Prefab (line);
		GameObject totals = Label ("totals", "", 0, 300);
		// The tag "sprite" lets the totals label be found by tag.
		totals.tag = "sprite";
		totals.AddComponent<lineTopScript> ().score = totals;
		GameObject note = Obj ("note", 0, -200);
		note.AddComponent<Animation> ();
		NoteScript script = note.AddComponent<NoteScript> ();
		script.note = note;
		script.corner = Obj ("corner", 100, -250, note);
		script.corner.AddComponent<Image> ();
		script.corner.AddComponent<cornerScript> ();
		script.text = Label ("message", "", 0, -200, note);
		script.camera = Obj ("camera", 0, -100, note);
		cameraScript camera = script.camera.AddComponent<cameraScript> ();
		camera.imgCam = script.camera.AddComponent<RawImage> ();
		// The flash image is a child of the camera object.
		camera.opercule = Obj ("flash", 0, -100, script.camera).AddComponent<Image> ();
		GameObject replay = Label ("replay", "Rejouer", 200, -350);
		replay.AddComponent<retourScript> ();
		GameObject back = Obj ("back", -200, -350);
		back.AddComponent<Image> ().sprite = new Sprite ("back");
		back.AddComponent<backScript> ();
		GameObject polaroid = Obj ("polaroid", -200, -100);
		polaroid.AddComponent<Image> ().sprite = new Sprite ("polaroid");
		polaroid.AddComponent<polaroidScript> ();
		GameObject save = Obj ("save", 200, -100);
		save.AddComponent<Image> ().sprite = new Sprite ("save_fr");
		save.AddComponent<saveScript> ().saveEN = new Sprite ("save_en");
		save.AddComponent<savAlpha> ();
		GameObject tip = Label ("tip", "Pliez le coin pour laisser un mot", 0, -300);
		tip.AddComponent<togleAlpha> ();
		textManager english = Obj ("textManager").AddComponent<textManager> ();
		english.texts = new[] { replay.GetComponent<Text> (), tip.GetComponent<Text> () };
		english.anglo = new[] { "Replay", "Fold the corner to leave a note" };
	}

	static fondScript Fond (string game)
	{
		// Every game scene starts with this "fond" sprite. It is returned so that RedTap and Pong
		// can set their own fields on it.
		fondScript f = Sprite ("fond").AddComponent<fondScript> ();
		f.gameName = game;
		// g blends from white to a blue, and gExit from that same blue to black.
		f.g = Fade (white, new Color (0.2f, 0.6f, 0.9f));
		f.gExit = Fade (new Color (0.2f, 0.6f, 0.9f), black);
		// The title text mesh shows the game's name.
		f.texts = new[] { Mesh ("title", game) };
		return f;
	}

	static void Morpion ()
	{
		Fond ("Morpion");
		// The board carries the "sprite" tag, and so does each cell.
		GameObject board = Sprite ("morback", 0, 0, null, "sprite");
		morpionScript m = board.AddComponent<morpionScript> ();
		m.cases = new GameObject[9];
		for (int i = 0; i < 9; i++) {
			// i % 3 gives the column and i / 3 the row, 3 units apart. Cell 0 is at (−3, 3), cell
			// 4 at (0, 0) and cell 8 at (3, −3).
			m.cases [i] = Sprite ("case" + i, 3 * (i % 3) - 3, 3 - 3 * (i / 3), board, "sprite");
			// A scale of 2.8 sets the size of each cell's touch box, leaving 0.2 between
			// neighbours.
			m.cases [i].transform.localScale = new Vector3 (2.8f, 2.8f, 1);
			m.cases [i].AddComponent<Collider> ();
			caseScript cell = m.cases [i].AddComponent<caseScript> ();
			cell.cross = new Sprite ("cross");
			cell.circle = new Sprite ("circle");
		}
		// text1 sits below the board, at y −6, and text2 above it, at y 6.
		m.text1 = Mesh ("text1", "", 0, -6, null, "textmesh");
		m.text2 = Mesh ("text2", "", 0, 6, null, "textmesh");
		GameObject redo = Mesh ("Redo", "Redo", 6, 0);
		redo.AddComponent<Collider> ();
		redo.AddComponent<redoScript> ();
		Mesh ("score", "", -6, -7, null, "textmesh");
		Mesh ("score1", "", 6, 7, null, "textmesh");
		Mesh ("name", "", -3, -7, null, "textmesh");
		Mesh ("name1", "", 3, 7, null, "textmesh");
		GameObject finir = Sprite ("finir", -6, 0);
		finir.AddComponent<Collider> ();
		finir.AddComponent<EndScript> ().g = Fade (new Color (0.2f, 0.6f, 0.9f), black);
	}

	static void RedTap ()
	{
		fondScript f = Fond ("RedTap");
		f.hisDot = Obj ("hisDot", 0, -3);
		f.herDot = Obj ("herDot", 0, 3);
		// Both dots start red.
		f.hisDot.AddComponent<GUITexture> ().color = new Color (1, 0, 0);
		f.herDot.AddComponent<GUITexture> ().color = new Color (1, 0, 0);
		f.scores = new[] { Mesh ("hisScore", "0", -6, -7), Mesh ("herScore", "0", 6, 7) };
		disapearScript exit = Sprite ("exit").AddComponent<disapearScript> ();
		exit.g = Fade (new Color (0.2f, 0.6f, 0.9f), black);
		// The exit shares the same dot objects and the same scores array as the background script.
		exit.dots = new[] { f.hisDot, f.herDot };
		exit.scores = f.scores;
	}

	static void Pong ()
	{
		fondScript f = Fond ("Pong");
		// obj holds the centre line.
		f.obj = new[] { Sprite ("line", 0, 0) };
		f.scores = new[] { Mesh ("hisScore", "0", -6, -7), Mesh ("herScore", "0", 6, 7) };
		Sprite ("Quad").AddComponent<BallScript> ();
		// countdown is a Label, so its text is a UI Text.
		Label ("countdown", "").AddComponent<TextStartScript> ();
		timerScript bars = Obj ("timer").AddComponent<timerScript> ();
		bars.hisTime = Sprite ("hisBar", -9, 0);
		bars.herTime = Sprite ("herBar", 9, 0);
		GameObject panel = Obj ("panel", 0, -20);
		panel.AddComponent<Image> ();
		comeScript come = panel.AddComponent<comeScript> ();
		come.begin = Obj ("panelIn", 0, -10).transform;
		// The panel starts at y −20, the same height as panelOut.
		come.end = Obj ("panelOut", 0, -20).transform;
	}
}
