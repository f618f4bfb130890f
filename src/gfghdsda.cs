using UnityEngine;

/// <summary>
/// Empty behaviour; CACA has no body.
/// </summary>
public class gfghdsda : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void CACA()
	{
	}
}
