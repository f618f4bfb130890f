using UnityEngine;
using UnityEngine.UI;
public class lineTopScript : MonoBehaviour {

	public GameObject score;
	// Use this for initialization
	void Start () {
		// Writes the totals into the first object tagged sprite, not into score; that object needs
		// a Text component.
		GameObject.FindGameObjectWithTag ("sprite").GetComponent<Text> ().text = GameObject.Find ("RecapQuizz").GetComponent<RecapQuizz> ().hisTotal.ToString () + " - " + GameObject.Find ("RecapQuizz").GetComponent<RecapQuizz> ().herTotal.ToString ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
