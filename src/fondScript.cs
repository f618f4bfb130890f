/*
 * Drives a scene's intro and exit fades, picking a branch by the gameName string: "Morpion",
 * "Quiz", "RedTap", or any other value. Start gathers tagged objects and sets the alpha of each
 * branch's objects to zero. Update fades the texts in during the first second. After that, set
 * flips, timer starts driving the background through gradient g, and the game objects fade in
 * while texts fade out (Morpion keeps them). Setting disapear runs an exit that tints the
 * background with gExit and fades scores and obj out.
 */
using UnityEngine;

public class fondScript : MonoBehaviour {

	
	
	public GameObject[] obj;
	public GameObject[] scores;
	public GameObject[] texts;
	public string gameName;
	public Color begin;
	public Color end;
	public float time;
	public float timer;
	public float timerExit;
	public Gradient g;
	public Gradient gExit;
	public bool set;
	public GameObject[] sprites;
	public GameObject[] textsmesh;
	public bool disapear;
	public bool done;
	public GameObject hisDot;
	public GameObject herDot;
	// Use this for initialization
	void Start () {
		timerExit = 0;
		disapear = false;
		// All fades step alpha by a fixed 0.01 per frame rather than per second, so the frame rate
		// sets their speed: at 60 fps an alpha climbs about 0.6 per second and needs roughly 100
		// frames to go from 0 to 1.
		Application.targetFrameRate = 60;
		// Tags are read once here, so objects tagged "sprite" or "textmesh" after Start are not
		// faded.
		sprites = GameObject.FindGameObjectsWithTag ("sprite");
		textsmesh = GameObject.FindGameObjectsWithTag ("textmesh");
		if (gameName == "Morpion") {
			foreach(GameObject o in sprites)
			{
				// Keeps the colour's RGB and rewrites it with alpha 0, hidden until Update raises
				// it.
				o.GetComponent<SpriteRenderer>().color = new Color(o.GetComponent<SpriteRenderer>().color.r, o.GetComponent<SpriteRenderer>().color.g, o.GetComponent<SpriteRenderer>().color.b, 0);
			}
			foreach(GameObject o in texts)
			{
				o.GetComponent<TextMesh>().color = new Color(o.GetComponent<TextMesh>().color.r, o.GetComponent<TextMesh>().color.g, o.GetComponent<TextMesh>().color.b, 0);
			}
			foreach(GameObject o in textsmesh)
			{
				o.GetComponent<TextMesh>().color = new Color(o.GetComponent<TextMesh>().color.r, o.GetComponent<TextMesh>().color.g, o.GetComponent<TextMesh>().color.b, 0);
			}
		} else if(gameName == "Quiz")
		{
			foreach(GameObject o in textsmesh)
			{
				o.GetComponent<TextMesh>().color = new Color(o.GetComponent<TextMesh>().color.r, o.GetComponent<TextMesh>().color.g, o.GetComponent<TextMesh>().color.b, 0);
			}
			foreach(GameObject o in sprites)
			{
				o.GetComponent<SpriteRenderer>().color = new Color(o.GetComponent<SpriteRenderer>().color.r, o.GetComponent<SpriteRenderer>().color.g, o.GetComponent<SpriteRenderer>().color.b, 0);
			}
			foreach(GameObject o in scores)
			{
				o.GetComponent<TextMesh>().color = new Color(o.GetComponent<TextMesh>().color.r, o.GetComponent<TextMesh>().color.g, o.GetComponent<TextMesh>().color.b, 0);
			}
			foreach(GameObject o in texts)
			{
				o.GetComponent<TextMesh>().color = new Color(o.GetComponent<TextMesh>().color.r, o.GetComponent<TextMesh>().color.g, o.GetComponent<TextMesh>().color.b, 0);
			}
		} else if(gameName == "RedTap")
		{
			foreach(GameObject o in textsmesh)
			{
				o.GetComponent<TextMesh>().color = new Color(o.GetComponent<TextMesh>().color.r, o.GetComponent<TextMesh>().color.g, o.GetComponent<TextMesh>().color.b, 0);
			}
			foreach(GameObject o in texts)
			{
				o.GetComponent<TextMesh>().color = new Color(o.GetComponent<TextMesh>().color.r, o.GetComponent<TextMesh>().color.g, o.GetComponent<TextMesh>().color.b, 0);
			}
			// In RedTap the two dots are GUITextures, so their alpha is zeroed through guiTexture
			// instead.
			hisDot.guiTexture.color = new Color(hisDot.guiTexture.color.r, hisDot.guiTexture.color.g, hisDot.guiTexture.color.b, 0);
			herDot.guiTexture.color = new Color(herDot.guiTexture.color.r, herDot.guiTexture.color.g, herDot.guiTexture.color.b, 0);
		} else {
			foreach(GameObject o in obj)
			{
				o.GetComponent<SpriteRenderer>().color = new Color(o.GetComponent<SpriteRenderer>().color.r, o.GetComponent<SpriteRenderer>().color.g, o.GetComponent<SpriteRenderer>().color.b, 0);
			}
			foreach(GameObject o in scores)
			{
				o.GetComponent<TextMesh>().color = new Color(o.GetComponent<TextMesh>().color.r, o.GetComponent<TextMesh>().color.g, o.GetComponent<TextMesh>().color.b, 0);
			}
			foreach(GameObject o in texts)
			{
				o.GetComponent<TextMesh>().color = new Color(o.GetComponent<TextMesh>().color.r, o.GetComponent<TextMesh>().color.g, o.GetComponent<TextMesh>().color.b, 0);
			}
		}
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel("Menu"); 
		if (gameName == "Morpion") {
			if(!done)
			{
				// time counts from scene start; texts rise only while set is false, that is during
				// the first second, about 60 steps at 60 fps.
				time += Time.deltaTime;
				if(!set)
				{
					foreach(GameObject o in texts)
					{
						o.GetComponent<TextMesh>().color += new Color(0,0,0,0.01f);
					}
				}
				// timer only grows once time passes 1, so the background holds g's colour at 0 for
				// the first second and reaches its colour at 1 when timer hits 2, near time 3.
				gameObject.GetComponent<SpriteRenderer>().color = g.Evaluate(timer / 2);
				
				if(time > 1)
				{
					set = true;
					timer += Time.deltaTime;
					foreach(GameObject o in  sprites)
					{
						o.GetComponent<SpriteRenderer>().color += new Color(0,0,0,0.01f);
					}
					foreach(GameObject o in  scores)
					{
						o.GetComponent<TextMesh>().color += new Color(0,0,0,0.01f);
					}
					foreach(GameObject o in  textsmesh)
					{
						o.GetComponent<TextMesh>().color += new Color(0,0,0,0.01f);
					}
					// After three seconds done stops the whole branch, freezing the background and
					// every alpha at their last values.
					if(time > 3)
					{
						done = true;
					}
				}
			}
		} else if(gameName == "Quiz")
		{
			// Quiz has no done flag: the entry fade keeps stepping every frame until disapear is
			// set.
			if(!disapear)
			{
				time += Time.deltaTime;
				if(!set)
				{
					foreach(GameObject o in texts)
					{
						o.GetComponent<TextMesh>().color += new Color(0,0,0,0.01f);
					}
				}
				gameObject.GetComponent<SpriteRenderer>().color = g.Evaluate(timer / 2);
				
				if(time > 1)
				{
					set = true;
					timer += Time.deltaTime;
					foreach(GameObject o in  sprites)
					{
						o.GetComponent<SpriteRenderer>().color += new Color(0,0,0,0.01f);
					}
					foreach(GameObject o in  textsmesh)
					{
						o.GetComponent<TextMesh>().color += new Color(0,0,0,0.01f);
					}
					// Texts reverse here, so whatever alpha they gained in the first second is
					// drained 0.01 per frame.
					foreach(GameObject o in texts)
					{
						o.GetComponent<TextMesh>().color -= new Color(0,0,0,0.01f);
					}
					foreach(GameObject o in scores)
					{
						o.GetComponent<TextMesh>().color += new Color(0,0,0,0.01f);
					}
				}
			}
		} else if(gameName == "RedTap")
		{
			if(!done)
			{
				time += Time.deltaTime;
				if(!set)
				{
					foreach(GameObject o in texts)
					{
						o.GetComponent<TextMesh>().color += new Color(0,0,0,0.01f);
					}
				}
				gameObject.GetComponent<SpriteRenderer>().color = g.Evaluate(timer / 2);
				if(!done)
				{
					if(time > 1)
					{
						set = true;
						timer += Time.deltaTime;
						hisDot.guiTexture.color += new Color(0,0,0,0.01f);
						herDot.guiTexture.color += new Color(0,0,0,0.01f);
						foreach(GameObject o in scores)
						{
							o.GetComponent<TextMesh>().color += new Color(0,0,0,0.01f);
						}
						foreach(GameObject o in texts)
						{
							o.GetComponent<TextMesh>().color -= new Color(0,0,0,0.01f);
						}
						foreach(GameObject o in  textsmesh)
						{
							o.GetComponent<TextMesh>().color += new Color(0,0,0,0.01f);
						}
						if(time > 3)
						{
							done = true;
						}
					}
				}
			}
		} else {
			if (!disapear) {
				time += Time.deltaTime;
				// Starts the ball once, between seconds 3 and 4; adding 3 pushes time past 4 so
				// the window is never hit again, for example 3.02 becomes 6.02. timer is
				// untouched, so the gradient keeps its pace.
				if(time > 3 && time <  4)
				{
					GameObject.Find("Quad").GetComponent<BallScript>().StartBall();
					time += 3;
				}
				gameObject.GetComponent<SpriteRenderer> ().color = g.Evaluate (timer / 2);

				if (!set) {
						foreach (GameObject o in texts) {
								o.GetComponent<TextMesh> ().color += new Color (0, 0, 0, 0.01f);
						}
				}
				if (time > 1) {
					set = true;
						timer += Time.deltaTime;
						foreach (GameObject o in  obj) {
								o.GetComponent<SpriteRenderer> ().color += new Color (0, 0, 0, 0.01f);
						}
						foreach (GameObject o in  scores) {
								o.GetComponent<TextMesh> ().color += new Color (0, 0, 0, 0.01f);
						}
						foreach (GameObject o in texts) {
								o.GetComponent<TextMesh> ().color -= new Color (0, 0, 0, 0.01f);
						}
				}
		}
		}
		// The exit runs for every gameName, separately from the branches above; it only fades
		// scores and obj, and gExit reaches its end colour when timerExit hits 2 seconds.
		if (disapear) {
			timerExit += Time.deltaTime;
			gameObject.GetComponent<SpriteRenderer>().color = gExit.Evaluate(timerExit / 2);
			foreach(GameObject o in scores)
			{
				o.GetComponent<TextMesh>().color -= new Color(0,0,0,0.01f);
			}
			foreach(GameObject o in obj)
			{
				o.GetComponent<SpriteRenderer>().color -= new Color(0,0,0,0.01f);
			}
		}
	}
}
