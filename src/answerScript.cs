/*
 * Marks an answer tile when it is first tapped or clicked: its child sprite turns orange when
 * valid is 0 and green otherwise, and further taps are ignored. Touches are matched by raycasting
 * from the main camera.
 */
using UnityEngine;

public class answerScript : MonoBehaviour {
	public int valid; //0 if false
	public Color green;
	public Color orange;
	public Color blue;
	public SpriteRenderer sprite;
	public float timer;
	public bool tapable = true;
	
	// Use this for initialization
	void Start () {
		sprite = transform.FindChild ("GameObject").GetComponent<SpriteRenderer> ();
		
	}
	
	// Update is called once per frame
	void Update () {
		// Only untapped tiles are recoloured blue, so a tapped tile keeps its result colour.
		if (tapable && timer > 0.5f) {
			sprite.color = blue;
		}
			
		timer += Time.deltaTime;
			if (Input.touchCount > 0)
			{
				Touch[] touch = Input.touches;
				for (int i = 0; i < Input.touchCount; i++) {
					if (touch[i].phase == TouchPhase.Began){
						Ray posTouche = Camera.main.ScreenPointToRay(touch[i].position);
						RaycastHit pointTouche;
						if (Physics.Raycast (posTouche, out pointTouche)) {
							if(pointTouche.collider.gameObject == gameObject && tapable) {
								if (valid == 0) { sprite.color = orange; }
								else {sprite.color = green;}
								tapable = false;
								timer = 0;
							}
						}
					}
				}
			}
	}
	
	
	/// <summary>
	/// Mouse clicks repeat the touch handling in Update.
	/// </summary>
	void OnMouseDown(){
		if (tapable) {
			if (valid == 0) { sprite.color = orange; }
			else {sprite.color = green;}
			tapable = false;
			timer = 0;
		}
	}
}
