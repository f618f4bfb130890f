using UnityEngine;

public class QuestionScript : MonoBehaviour {

    public SpriteRenderer sprite;

	// Use this for initialization
	void Start () {
        // Needs a direct child named exactly "GameObject" that has a SpriteRenderer.
        sprite = transform.FindChild("GameObject").GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
