/*
 * Runs scene-exit fades. In the "Zalmefen" scene it waits 1.5 s, then fades the LOGO image and
 * tints this image along gradient g, reaching g's end as "Menu" loads at 3.5 s. In other scenes,
 * once the static disapear flag is set, it fades dots and scores and tints the sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class disapearScript : MonoBehaviour {

	float timer;
	float time;
	public Gradient g;
	public static bool disapear;
	public GameObject[] dots;
	public GameObject[] scores;
	// Use this for initialization
	void Start () {
		disapear = false;
		timer = 0f;
		time = 0f;
	}
	
	// Update is called once per frame
	void Update () {
		if (Application.loadedLevelName == "Zalmefen") {
			timer += Time.deltaTime;
						if (timer > 1.5f) {
								time += Time.deltaTime;
								Image i = GameObject.Find ("LOGO").GetComponent<Image> ();
								i.color += new Color (0, 0, 0, -0.02f);
								gameObject.GetComponent<Image> ().color = g.Evaluate (time / 2);
								if (timer > 3.5f) {
										Application.LoadLevel ("Menu"); 
										Destroy (this);
								}
						}
				} else {
			if(disapear)
			{
				timer += Time.deltaTime;
				foreach(GameObject o in dots)
				{
					o.guiTexture.color += new Color(0,0,0,-0.02f);
				}
				foreach(GameObject o in scores)
				{
					o.GetComponent<TextMesh>().color += new Color(0,0,0,-0.02f);
				}
				GetComponent<SpriteRenderer>().color = g.Evaluate(timer);
				// Alpha falls 0.02 per frame, so from 1 this fires after about 50 frames.
				if(dots[0].guiTexture.color.a < 0)
					Application.LoadLevel("Note");
			}
				}
	}
}
