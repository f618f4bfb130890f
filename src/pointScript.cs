using UnityEngine;
using UnityEngine.UI;

public class pointScript : MonoBehaviour {

	public string nomJoueur;
	public int point;


	// Use this for initialization
	void Start () {
		// PlayerPrefs.GetInt returns 0 for a missing key, so any positive point removes this.
		if (PlayerPrefs.GetInt(nomJoueur) < point) {
			Destroy (gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {

	}

}
