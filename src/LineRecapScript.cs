/*
 * Builds a horizontal row of Line prefabs, one per recap question, starting at posInit, numbering
 * each one and tinting even-numbered lines with a fixed colour.
 */
using UnityEngine;

public class LineRecapScript : MonoBehaviour {

	public GameObject Line;
	public Transform posInit;
	public GameObject[] lines;
	public bool set,replace;
    public int di;

	// Use this for initialization
	void Start () {

        // A quest length of 1 is the placeholder set by RecapQuizz, and in that case lines keeps
        // whatever size it was given in the inspector.
        if(GameObject.Find("RecapQuizz").GetComponent<RecapQuizz>().quest.Length != 1) {
            Debug.Log((GameObject.Find("RecapQuizz").GetComponent<RecapQuizz>().quest.Length).ToString());
            lines = new GameObject[GameObject.Find("RecapQuizz").GetComponent<RecapQuizz>().quest.Length];
        }
		for (int i = 0; i < lines.Length; i++) {
            // Lines are spaced 72 units apart; for example, i = 3 sits 216 units right of posInit.
            GameObject line = (GameObject)Instantiate(Line, new Vector3(posInit.position.x + i * 72, posInit.position.y , posInit.position.z), Quaternion.identity);
			line.transform.parent = transform;
			line.GetComponent<lineScript>().id = i;
			lines[i] = line;
			// Each line after the first is parented to the one before it, so moving one line
			// carries every later line with it.
			if(i != 0)
			line.transform.parent = lines[i-1].transform;
			if (i % 2 == 0)
				line.GetComponent<lineScript>().color = new Color(5.0f/255f,144.0f/255f,156.0f/255f);

		};
	}
	
	// Update is called once per frame
	void Update () {
	}
}
