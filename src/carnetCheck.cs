/*
 * Turns off the object's Animator and makes its Image fully transparent once Checked has run,
 * remembering this in the checkedC preference so Start does the same on later loads.
 */
using UnityEngine;

public class carnetCheck : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (PlayerPrefs.HasKey ("checkedC")) {
			gameObject.GetComponent<Animator> ().enabled = false;
			gameObject.GetComponent<UnityEngine.UI.Image> ().color = new Color(0,0,0,0);
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void Checked () {
		PlayerPrefs.SetInt ("checkedC",1);
		gameObject.GetComponent<Animator> ().enabled = false;
		gameObject.GetComponent<UnityEngine.UI.Image> ().color = new Color(0,0,0,0);

	
	}
}
