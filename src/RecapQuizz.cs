/*
 * Holds the quiz results across scene loads: the question texts, both players' replies,
 * per-question score flags and each player's total. While the Quiz scene is loaded, it writes the
 * totals into name1 and name0.
 */
using UnityEngine;

public class RecapQuizz : MonoBehaviour {


    public string[] quest, herR, hisR;
    public int[,] score;
    public int hisTotal,herTotal;

	// Use this for initialization
	void Start () {
        DontDestroyOnLoad(this);
        // Question positions from 80 upward would fall outside score.
        score = new int[80,2];
		// These length-1 arrays are placeholders, and LineRecapScript treats a quest length of 1
		// as not yet filled.
		quest = new string[1];
		herR = new string[1];
		hisR = new string[1];
	}
	
	// Update is called once per frame
	void Update () {
        if (Application.loadedLevelName == "Quiz"){
            GameObject.Find("name1").GetComponent<TextMesh>().text = hisTotal.ToString();
            GameObject.Find("name0").GetComponent<TextMesh>().text = herTotal.ToString();

        }

	}
}
