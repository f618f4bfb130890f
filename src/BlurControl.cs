/*
 * Up and Down buttons raise or lower a blur amount by the frame's elapsed seconds, held between 0
 * and 20, which is written to the material's _blurSizeXY property and shown on screen.
 */
using UnityEngine;

public class BlurControl : MonoBehaviour {
	private float value;
	// Use this for initialization
	void Start () {
		value = 0.0f;
		transform.renderer.material.SetFloat("_blurSizeXY", value);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetButton( "Up" )) 
		{
			// Rising at one unit per second, reaching 20 takes 20 seconds of holding Up.
			value = value + Time.deltaTime;
			if (value > 20)
			{
				value = 20;
			}
			transform.renderer.material.SetFloat("_blurSizeXY", value);
		}
		else if (Input.GetButton("Down")) 
		{
			value = (value - Time.deltaTime)%20;
			if (value < 0)
			{
				value = 0;
			}
			transform.renderer.material.SetFloat("_blurSizeXY", value);
			
		}
	}
	

	
	
	void OnGUI () {
		GUI.TextArea (new Rect (10, 10, 200, 50), 
		              "Press the 'Up' and 'Down' arrows \nto interact with the blur plane\nCurrent value: " + value);
	}
}
