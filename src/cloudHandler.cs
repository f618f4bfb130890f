using UnityEngine;

/// <summary>
/// Holds a cloud transform reference; no behaviour runs in it.
/// </summary>
public class cloudHandler : MonoBehaviour {

	public Transform cloud;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
