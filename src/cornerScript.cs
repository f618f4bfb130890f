using UnityEngine;

public class cornerScript : MonoBehaviour {

	bool decole;
	public bool submit;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Grows 0.2 per frame while scale x is under 3.5, then raises submit; from scale 1 that
		// takes about 13 frames.
		if (decole)
			if (transform.localScale.x < 3.5f)
				Submit ();
			else
			submit = true;
	}
	public void Submit()
	{
		decole = true;
		transform.localScale += new Vector3 (0.2f, 0.2f, 0.2f);
	}
}
