using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On the Menu's "group": once disapear is set, fades the group out, then opens gameName.
/// </summary>
public class BeginScript : MonoBehaviour {

	public string gameName;
	public bool disapear;
	public float timer;

	// Update is called once per frame
	void Update () {
		if (disapear) {
			timer += Time.deltaTime;
			// Every graphic of the group loses 1.25 alpha a second, so it is gone after 0.8 s,
			// when the game opens.
			foreach (Graphic gr in GetComponentsInChildren<Graphic> ()) {
				gr.color -= new Color (0, 0, 0, 1.25f) * Time.deltaTime;
			}
			if (timer > 0.8f)
				Application.LoadLevel (gameName);
		}
	}
}
