/*
 * Fades a UI text in or out by 0.05 alpha per frame, so a full fade takes about 20 frames; set
 * toggles the direction.
 */
using UnityEngine;

public class togleAlpha : MonoBehaviour
{
public	bool visible;
	// Use this for initialization
	void Start ()
	{
		// Starts fully transparent while keeping the text's colour.
		GetComponent<UnityEngine.UI.Text>().color = new Color(GetComponent<UnityEngine.UI.Text>().color.r,GetComponent<UnityEngine.UI.Text>().color.g,GetComponent<UnityEngine.UI.Text>().color.b,0);
	}
	
	// Update is called once per frame
	void Update ()
	{
	if(visible){
			if(GetComponent<UnityEngine.UI.Text>().color.a<1){
			UnityEngine.UI.Text tx = GetComponent<UnityEngine.UI.Text>();
				tx.color = tx.color + new Color(0,0,0,0.05f);
				}
		}else{
			if(GetComponent<UnityEngine.UI.Text>().color.a>0){
			UnityEngine.UI.Text tx = GetComponent<UnityEngine.UI.Text>();
				tx.color = tx.color + new Color(0,0,0,-0.05f);
				}
			}
	}

	public void set()
	{
		// Reverses the fade direction; an unfinished fade turns around from its current alpha.
		visible=!visible;
	}

}
