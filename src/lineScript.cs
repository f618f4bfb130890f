/*
 * One row of the quiz recap. Start copies the question, both answers and the score at index id
 * from RecapQuizz, tinting even rows. Apear slides the row 77 units right, or back left if it is
 * already displayed. Each slide fixes its target once through sent, and Update keeps calling the
 * slide method until the row is within 5 units, then snaps it there and parks quest at pos[1] or
 * pos[0].
 */
using UnityEngine;
using UnityEngine.UI;
public class lineScript : MonoBehaviour {

	public GameObject quest;
	public Transform[] pos;
	public bool apear;
	public bool disapear;
	public bool displayed;
	public int id;
	public bool sent;
	Vector3 tempPos;
	public GameObject you;
	public GameObject I;
	public GameObject score;
	public bool done;
	public Color color;
	public GameObject panel;
	// Use this for initialization
	void Start () {
		transform.localScale = Vector3.one;
		tempPos = new Vector3 (0, 0, 0);
		quest.GetComponent<Text> ().text = GameObject.Find ("RecapQuizz").GetComponent<RecapQuizz> ().quest [id];
		you.GetComponent<Text> ().text = GameObject.Find ("RecapQuizz").GetComponent<RecapQuizz> ().herR [id];
		I.GetComponent<Text> ().text = GameObject.Find ("RecapQuizz").GetComponent<RecapQuizz> ().hisR [id];
		score.GetComponent<Text> ().text = GameObject.Find ("RecapQuizz").GetComponent<RecapQuizz> ().score [id, 0].ToString () + " - " + GameObject.Find ("RecapQuizz").GetComponent<RecapQuizz> ().score [id, 1].ToString ();
		done = true;
		if (id%2 == 0) {
			panel.GetComponent<Image>().color = color;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (apear) {
			// Each call moves a quarter of the remaining distance: from x 0 toward 77 it runs
			// 19.25, 33.7, 44.5 … 72.7, about ten steps before the snap.
			if (transform.position.x < tempPos.x - 5)
				Apear ();
			else {
				apear = false;
				transform.position = tempPos;
				quest.transform.position = pos [1].position;
				displayed = true;
				sent = false;
			}
		}
		if (disapear) {
			
			if (transform.position.x > tempPos.x + 5)
				Disapear ();
			else {
				disapear = false;
				transform.position = tempPos;
				quest.transform.position = pos [0].position;
				displayed = false;
				sent = false;
			}
		}
	}
	public void Apear()
	{
		if(displayed)
			Disapear ();
		else{
			if(!sent)
			{
				sent = true;
				// sent keeps the target fixed during the slide; recomputing it on each step would
				// keep pushing it another 77 units away.
				tempPos = new Vector3(transform.position.x + 77,transform.position.y,transform.position.z);
			}
		apear = true;
		quest.transform.position = Vector3.Lerp( quest.transform.position, pos[1].position, (0.25f));
		transform.position = Vector3.Lerp( transform.position, tempPos, (0.25f));
		}
	}
	public void Disapear()
	{
		if(!sent)
		{
			sent = true;
			tempPos = new Vector3(transform.position.x - 77,transform.position.y,transform.position.z);
		}
		 
		disapear = true;
		quest.transform.position = Vector3.Lerp( quest.transform.position, pos[0].position, (0.25f));
		transform.position = Vector3.Lerp( transform.position, tempPos, (0.25f));
	}

	 
}
