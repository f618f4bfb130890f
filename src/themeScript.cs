using UnityEngine;

public class themeScript : MonoBehaviour
{
		public string name;
		public int id;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
				// In the Quiz scene the object is pinned to the origin every frame.
				if (Application.loadedLevelName=="Quiz") {
						transform.position=new Vector3(0,0,0);
				}
	
	}

	public void Choose()
	{
		Debug.Log(id.ToString());
		// The chosen theme is stored statically, then the "group" object is told to fade out.
		Quizhandler.themeId=id;
		GameObject.Find("group").GetComponent<apearScript>().disapear=true;
	}

}
