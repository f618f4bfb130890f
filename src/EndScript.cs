/*
 * Fades the tagged sprites and text meshes out after a click on this object, then loads the "Note"
 * scene. OnMouseDown sets disapear; from then on Update advances timer, tints the "fond" sprite
 * along gradient g and lowers every faded object's alpha.
 */
using UnityEngine;

public class EndScript : MonoBehaviour
{

	public GameObject[] sprites;
	public GameObject[] texts;
	public bool disapear;
	public Gradient g;
    public float timer;

	// Use this for initialization
	void Start ()
	{
		sprites = GameObject.FindGameObjectsWithTag ("sprite");
		texts = GameObject.FindGameObjectsWithTag ("textmesh"); 
	}



	// Update is called once per frame
	void Update ()
	{
        if (disapear) { 
            timer += Time.deltaTime;
            GameObject.Find("fond").GetComponent<SpriteRenderer>().color = g.Evaluate(timer);
			Disapear ();
			// Only sprites[0] is checked, so the scene needs at least one object tagged "sprite",
			// and the load happens once that first sprite is nearly transparent.
			if (sprites [0].GetComponent<SpriteRenderer> ().color.a < 0.0000001f)
				Application.LoadLevel ("Note");

		}


	}

    void OnMouseDown() {
        disapear = true;
    }

	void Disapear ()
	{ 
		foreach (GameObject g in sprites) {
			// Removing one alpha unit per second takes a fully opaque object to invisible in about
			// one second.
			g.GetComponent<SpriteRenderer> ().color -= new Color (0, 0, 0, 1) * Time.deltaTime;
		}

		foreach (GameObject g in texts) {
			g.GetComponent<TextMesh> ().color -= new Color (0, 0, 0, 1) * Time.deltaTime;
		}
	}
}
