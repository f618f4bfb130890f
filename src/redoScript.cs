using UnityEngine;

public class redoScript : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Tapping Redo starts a new round on the board held by "morback".
	/// </summary>
	void OnMouseDown ()
	{
		GameObject.Find("morback").GetComponent<morpionScript>().Reset();
	}


}
