/*
 * Slides this object toward the hiden or shown transform every frame; it starts out shown, and
 * SetHide and SetShow switch the target.
 */
using UnityEngine;

public class LAN : MonoBehaviour {

	bool hide;
	bool show = true;
	public Transform hiden;
	public Transform shown;
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	public void Update () {
		// A factor of deltaTime*10 at 100 fps closes about a tenth of the remaining gap per frame,
		// so the object eases in.
		if (hide)
			transform.position = Vector3.Lerp (transform.position, hiden.position, Time.deltaTime * 10);
		if (show)
			transform.position = Vector3.Lerp (transform.position, shown.position, Time.deltaTime * 10);

		
	}

	public void SetHide (){
		hide = true;
		show = false;
	}

	public void SetShow(){

		hide = false;
		show = true;
	}
}
