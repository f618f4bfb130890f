/*
 * A launch button that shows gameName on its label and hands that name to the BeginScript on
 * group, setting its disapear flag.
 */
using UnityEngine;

public class butscript : MonoBehaviour {
	public GameObject text;
	public GameObject group;
	public string gameName = string.Empty;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		text.GetComponent<UnityEngine.UI.Text> ().text = gameName;
	}
	public void Launch(){
		// RedTap launches only once the redtap preference key exists.
		if(text.GetComponent<UnityEngine.UI.Text> ().text == "RedTap"){
			if(PlayerPrefs.HasKey("redtap")){
				group.GetComponent<BeginScript> ().gameName = gameName;
				group.GetComponent<BeginScript> ().disapear = true;
			}
		}
		else{
			group.GetComponent<BeginScript> ().gameName = gameName;
			group.GetComponent<BeginScript> ().disapear = true;
		}
	}
}
