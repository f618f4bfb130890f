using UnityEngine;

/// <summary>
/// The same fade as BeginScript, on the theme buttons' group; it opens the Quiz.
/// </summary>
public class apearScript : BeginScript {

	// Use this for initialization
	void Start () {
		gameName = "Quiz";
	}
}
