using UnityEngine;

public class backScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void retour(){
		// Removes the RecapQuizz object by name before the Menu scene loads.
		Destroy (GameObject.Find ("RecapQuizz"));
		Application.LoadLevel("Menu");
	}
}
