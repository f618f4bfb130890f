using UnityEngine;

public class likeScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// A missing key reads as 0, so the prompt shows until Like has run once.
		if (PlayerPrefs.GetInt ("liked") == 0)
						this.gameObject.SetActive(true);
				else
						this.gameObject.SetActive(false);
	}

	// Update is called once per frame
	void Update () { 
	
	}
	
	public void Like()
	{
		Application.OpenURL("https://www.facebook.com/samplestudio");
		// Saved before hiding, so the prompt stays hidden on later launches.
		PlayerPrefs.SetInt ("liked", 1);
		this.gameObject.SetActive (false);
	}
}
