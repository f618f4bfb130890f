/*
 * A tappable cell that, on its first click, shows a cross or circle according to the morpionScript
 * turn flag on "morback", passes its id to Check, then ignores later clicks.
 */
using UnityEngine;

public class caseScript : MonoBehaviour {

	public int id;
	public Sprite cross;
	public Sprite circle;
	public bool tapable = true;

	// Use this for initialization
	void Start () {
		GetComponent<SpriteRenderer> ().sprite = null;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown() {
		if (tapable) {
			if (GameObject.Find ("morback").GetComponent<morpionScript> ().histurn) 
				GetComponent<SpriteRenderer> ().sprite = cross;
			else
				GetComponent<SpriteRenderer> ().sprite = circle;
			GameObject.Find ("morback").GetComponent<morpionScript> ().Check (id);
			tapable = false;
		}
	}
}
