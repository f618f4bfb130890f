/*
 * Runs an on-screen countdown of 3, 2, 1 and GO on the attached UI Text, shrinking its font by 3
 * each frame, restoring it to 200 about once a second, and destroying the object once GO has
 * shrunk below zero.
 */
using UnityEngine;

public class TextStartScript : MonoBehaviour {
	private float timer;
	public float timer2 = 0;
	// Use this for initialization
	void Start () {
		GetComponent<UnityEngine.UI.Text>().text = "3";
		GetComponent<UnityEngine.UI.Text>().fontSize = 200;
	}

	// Update is called once per frame
	void Update () {
		timer2+= Time.deltaTime;
		// The font is restored only while timer is under 3.5, so GO keeps shrinking from then on.
		if(timer2 > 1 && timer < 3.5f){
			timer2=0;
			GetComponent<UnityEngine.UI.Text>().fontSize = 200;
		}
		timer += Time.deltaTime;
		if (timer < 1) {
				GetComponent<UnityEngine.UI.Text>().fontSize-=3;
				
		} else if (timer < 2 && timer > 1) {
				GetComponent<UnityEngine.UI.Text>().text = "2";
			GetComponent<UnityEngine.UI.Text>().fontSize-=3;
		} else if (timer < 3 && timer > 2) {
				GetComponent<UnityEngine.UI.Text>().text = "1";
			GetComponent<UnityEngine.UI.Text>().fontSize-=3;
		}
		if (timer > 3) {
			GetComponent<UnityEngine.UI.Text>().text = "GO";
			GetComponent<UnityEngine.UI.Text>().fontSize-=3;
			if (GetComponent<UnityEngine.UI.Text>().fontSize < 0) {
				Destroy (gameObject);
			}
		}
	}
}
