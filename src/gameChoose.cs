/*
 * Start gives each of the four game buttons its name from gamesName. Once SetVvvisible is called,
 * Update eases holder toward shown, covering 12.5·deltaTime of the remaining distance per frame,
 * and snaps it there, setting set, once its y falls below 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class gameChoose : MonoBehaviour {

	public string[] gamesName;


	public Transform shown;
	public GameObject holder;
	public bool visible;
	public GameObject[] games = new GameObject[4];
	bool set;
	bool setr;
	bool touched;
	bool released;
	bool placed;
	float temp;
	float dir;
	// Use this for initialization
	void Start () {
		// Only indices 0 to 3 are written, so gamesName needs four entries.
		for(int i = 0; i < 5; i++)
		{
			if(i < 4)
			{
				games[i].GetComponent<butscript>().gameName = gamesName[i];
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (visible) {
						if (holder.transform.position.y > -450 && !set) {
								holder.GetComponent<RectTransform> ().position = Vector3.Lerp (holder.GetComponent<RectTransform> ().position, shown.position, Time.deltaTime * 12.5f);
								if (holder.transform.position.y < 1) {
										holder.GetComponent<RectTransform> ().position = shown.position;
										set = true;
								}
						}
				}
	}
	/// <summary>
	/// Slides the games in.
	/// </summary>
	public void SetVvvisible()
	{
		visible = true;
	}
}
