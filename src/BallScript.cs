using UnityEngine;

/// <summary>
/// The ball of the ball game: fondScript starts it, then it moves each frame toward one of the two
/// players.
/// </summary>
public class BallScript : MonoBehaviour {

	public float speed = 5f;
	public Vector3 direction;
	public bool started;

	// Update is called once per frame
	void Update () {
		if (started)
			transform.position += direction * Time.deltaTime;
	}

	public void StartBall () {
		// Down toward him or up toward her, at a random slant.
		direction = new Vector3 (Random.Range (-1f, 1f), Random.Range (0, 2) == 0 ? -1 : 1, 0).normalized * speed;
		started = true;
	}
}
