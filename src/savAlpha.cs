using UnityEngine;

public class savAlpha : MonoBehaviour
{
public	bool disapear;
	// Use this for initialization
	void Start ()
	{
		disapear=false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Each frame removes 0.05 alpha, so the image is gone after about 20 frames.
		if (disapear) {
			var tx = GetComponent<UnityEngine.UI.Image> ();
			tx.color = tx.color + new Color (0, 0, 0, -0.05f);
		}
	}

	public void disap()
	{
		disapear=true;
	}
}
