using UnityEngine;
using UnityEngine.UI;

public class indicationHelp : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		 
		// A stored key, whatever its value, hides the hint on later launches.
		if(PlayerPrefs.HasKey("checked?"))
		{
			GetComponent<Animator>().enabled = false;
			GetComponent<Image>().color = new Color(0,0,0,0);
		}


	}
	
	// Update is called once per frame
	void Update () {

	}
	
	/// <summary>
	/// Records the hint as seen and hides it now by stopping the animation and clearing the image.
	/// </summary>
	public void Checked()
	{
		 
		PlayerPrefs.SetInt("checked?",1);
		GetComponent<Animator>().enabled = false;
		GetComponent<Image>().color = new Color(0,0,0,0);
	}
}
