using UnityEngine;

public class comeScript : MonoBehaviour {

	public Transform begin;
	public Transform end;
	public float timer;
	public bool disapear;
	public Gradient g;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Back returns to the menu from any scene using this object.
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel("Menu"); 
		// Eases toward begin each frame, or toward end once disapear is set, covering about
		// 5*deltaTime of the remaining distance, so it slows near the target.
		transform.position = Vector3.Lerp (transform.position, disapear ? end.position : begin.position, 5* Time.deltaTime);
	}
	public void Disapear()
	{
		disapear = true;
	}
}
