/*
 * Fades a UI text in after a delay and returns to the menu scene.
 */
using UnityEngine;

public class retourScript : MonoBehaviour
{
		public bool apear = false;
		public float time;
	// Use this for initialization
	void Start ()
	{
		// Keeps the text's colour but sets its alpha to zero so it starts hidden.
		GetComponent<UnityEngine.UI.Text>().color = new Color(GetComponent<UnityEngine.UI.Text>().color.r,GetComponent<UnityEngine.UI.Text>().color.g,GetComponent<UnityEngine.UI.Text>().color.b,0);
	}
	
	// Update is called once per frame
	void Update ()
	{
				if (apear) {
						time += Time.deltaTime;
						// Nothing shows for the first second after apear is set; after that alpha
						// rises by 0.01 per frame.
						if (time > 1f) {
								UnityEngine.UI.Text tx = GetComponent<UnityEngine.UI.Text> ();
								tx.color = tx.color + new Color (0, 0, 0, 0.01f);
						}
				}
	
	}

		public void Return ()
		{
				// Removes RecapQuizz before loading Menu so it no longer exists there.
				Destroy (GameObject.Find ("RecapQuizz"));

				Application.LoadLevel ("Menu");
		}


}
