/*
 * Runs a two-player quiz. Start picks the French or English theme XML for themeId, parses it into
 * question dictionaries, shuffles their order and shows the first question on both sides. Update
 * grows two timer bars; a button whose tapable is false counts as that player's reply. Each reply
 * is recorded in the persistent RecapQuizz object, the right answer is shown in green, and that
 * player moves on after 0.5 s, independently of the other. When the bars reach full size it trims
 * the recap arrays and loads the Note scene.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;

public class Quizhandler : MonoBehaviour {
	
	public Gradient g;

	public TextAsset GameAsset;

	public TextAsset[] Themes;
	public TextAsset[] ThemesEN;
	/// <summary>
	/// Static, so it keeps its value across instances and scene loads; it must be a valid index
	/// into both Themes and ThemesEN.
	/// </summary>
	public static int themeId;

	private int i;
	public string actualQuestion;

	private int answerNb = 4;

	/// <summary>
	/// Reused by every PlaceAnswers call, and reshuffle permutes it in place, so its order changes
	/// from call to call.
	/// </summary>
	private string[] textAnswer = new string[4] { string.Empty, string.Empty, string.Empty, string.Empty }; // array of answers string

	public float timer, time;
	public GameObject[] timerSquares;

	public GameObject herQuestion,question;
	
	public GameObject[] answers;
	public GameObject[] herAnswers;

	/// <summary>
	/// A flag stays true while that player has answered and is waiting for the next question.
	/// </summary>
	public bool heRespond, sheRespond;
	public float hisTimer, herTimer;
	/// <summary>
	/// hisCount and herCount are each player's position in quizOrder.
	/// </summary>
	int hisCount,herCount,questCount;
	private int[ ] quizOrder;
	
	private string[] questiones;

    public bool set, herSet;

    public GameObject over;
    public bool end;

	

	Dictionary<string,string> Quest;

	private List<Dictionary<string,string>> Questions = new List<Dictionary<string, string>>();

	// Use this for initialization
	void Start ()
	{
		if (Application.systemLanguage == SystemLanguage.French)
			GameAsset = Themes [themeId];
		else
			GameAsset = ThemesEN [themeId];

		timer = 0f;
		time = 0f;

		// GetQuestions has to fill Questions before quizOrder is sized from its count.
		GetQuestions();
		quizOrder = new int[Questions.Count];
		for (int i = 0; i < Questions.Count; i++)
		{
			quizOrder[i] = i;
		}

		// quizOrder starts as the identity 0..n-1 and is permuted here.
		quizOrder = reshuffleInt(quizOrder);
		// Both players start on the same question, but PlaceAnswers arranges the answers
		// differently on her side.
		PlaceQuestion(quizOrder[0],true);
		PlaceAnswers(quizOrder[0],true);
		PlaceQuestion(quizOrder[0],false);
		PlaceAnswers(quizOrder[0],false);
	}

	
	// Update is called once per frame
	void Update ()
	{
		time += Time.deltaTime;
		// The bar timer starts only after a 2 second grace period.
		if (time > 2f)
			timer += Time.deltaTime;
		// The gradient runs over the first 30 seconds of timer, and Gradient.Evaluate clamps any
		// value past 1.
		timerSquares [0].GetComponent<SpriteRenderer> ().color = g.Evaluate (timer / 30f);
		timerSquares [1].GetComponent<SpriteRenderer> ().color = g.Evaluate (timer / 30f);

		Debug.Log (herCount.ToString ());
		Debug.Log (questCount.ToString ());
		

		// The height is 2.983342 + timer, so it passes 35 once timer reaches about 32 s, which is
		// about 34 s after the scene starts.
		if (timerSquares [0].transform.localScale.y < 35) {
			
			timerSquares [0].transform.localScale = new Vector3 (2.983342f, 2.983342f + (timer / 15f) * 15, 2.983342f);
			timerSquares [1].transform.localScale = new Vector3 (2.983342f, 2.983342f + (timer / 15f) * 15, 2.983342f);

		} else {
			// size is the larger of the two counts, and the other player's reply array is resized
			// to it; for example, herCount 5 and hisCount 3 resize hisR to 5, padding it with
			// null.
			int size = 0;

			if(herCount >= hisCount)
			{
				size = herCount;
				System.Array.Resize<string>(ref  GameObject.Find("RecapQuizz").GetComponent<RecapQuizz>().hisR, size);

			}
			else
			{
				size = hisCount;
				System.Array.Resize<string>(ref  GameObject.Find("RecapQuizz").GetComponent<RecapQuizz>().herR, size);
			}


			System.Array.Resize<string>(ref  GameObject.Find("RecapQuizz").GetComponent<RecapQuizz>().quest, size);

			for(int i = 0;i<size;i++)
			{
				// The quest text for each index comes from the shuffled order, so it matches the
				// question each player saw at that position.
				Questions[quizOrder[i]].TryGetValue ("text", out GameObject.Find("RecapQuizz").GetComponent<RecapQuizz>().quest[i]);

			}

			Application.LoadLevel ("Note");
			// Update has no early return, so the rest of this frame still runs and the end check
			// at the bottom starts the "fond" fade.
			end = true;

		}

		foreach (GameObject go in answers) {
			if(go.GetComponent<answerScript>().tapable == false)
			{
				if(heRespond == false)
				{
					// hisR starts at length 1 in RecapQuizz and grows by one per reply, so the
					// write at hisCount stays in bounds.
					System.Array.Resize<string>(ref  GameObject.Find("RecapQuizz").GetComponent<RecapQuizz>().hisR, (GameObject.Find("RecapQuizz").GetComponent<RecapQuizz>().hisR.Length + 1));
					
					GameObject.Find("RecapQuizz").GetComponent<RecapQuizz>().hisR[hisCount] = go.GetComponentInChildren<TextMesh>().text;

                    // set marks his scored reply and herSet hers; each is cleared on any frame
                    // where that player has no pending reply.
                    if (go.GetComponent<answerScript>().valid == 1 && !set)
                    {
                        GameObject.Find("RecapQuizz").GetComponent<RecapQuizz>().hisTotal++;
						// score has one row per question position, column 0 for him and column 1
						// for her; RecapQuizz allocates 80 rows.
						GameObject.Find("RecapQuizz").GetComponent<RecapQuizz>().score[hisCount,0] = 1;
                        set = true;
                    }
					// Shows the correct answer in green, resets its answerScript timer and makes
					// the buttons tappable again.
					foreach(GameObject go2 in answers)
					{
						if(go2.GetComponent<answerScript>().valid == 1)
						{go2.GetComponentInChildren<SpriteRenderer>().color = Color.green;
						go2.GetComponent<answerScript>().timer = 0;}
						go2.GetComponent<answerScript>().tapable = true;
					}
					
				}
				heRespond = true;
			}
				
		}
		
		foreach (GameObject go in herAnswers) {
			if(go.GetComponent<answerScript>().tapable == false)
			{
				if(sheRespond == false)
				{
					System.Array.Resize<string>(ref  GameObject.Find("RecapQuizz").GetComponent<RecapQuizz>().herR, (GameObject.Find("RecapQuizz").GetComponent<RecapQuizz>().herR.Length + 1));
					
					GameObject.Find("RecapQuizz").GetComponent<RecapQuizz>().herR[herCount] = go.GetComponentInChildren<TextMesh>().text;

                    if (go.GetComponent<answerScript>().valid == 1 && !herSet)
                    {
                        GameObject.Find("RecapQuizz").GetComponent<RecapQuizz>().herTotal++;
						GameObject.Find("RecapQuizz").GetComponent<RecapQuizz>().score[herCount,1] = 1;
                        herSet = true;
                    }
					foreach(GameObject go2 in herAnswers)
					{
						if(go2.GetComponent<answerScript>().valid == 1)
						{go2.GetComponentInChildren<SpriteRenderer>().color = Color.green;
						go2.GetComponent<answerScript>().timer = 0;}
						go.GetComponent<answerScript>().tapable = true;
					}
					
				}
				sheRespond = true;
			}
				}
		
		if (sheRespond) {
			// On the last question the player stays in the answered state and is never moved on.
			if(herCount < Questions.Count - 1)
			{if(herTimer > 0.5f)
			{		
				sheRespond = false;
				herCount++;
				if(herCount > hisCount)
				{questCount ++;}
				PlaceQuestion(quizOrder[herCount],false);
				PlaceAnswers(quizOrder[herCount],false);
				foreach(GameObject go in herAnswers){go.GetComponent<answerScript>().tapable = true;}
				
			}else{herTimer+= Time.deltaTime;}
			}
			
		} else {herTimer = 0f;herSet = false;}

		// Mirrors her branch: after 0.5 s he moves to the next question in quizOrder.
		if(heRespond)
		{
			if(hisCount < Questions.Count - 1)
			{if(hisTimer > 0.5f)
			{
				heRespond = false;
				hisCount++;
				if(hisCount > herCount)
				{questCount ++;}
				PlaceQuestion(quizOrder[hisCount],true);
				PlaceAnswers(quizOrder[hisCount],true);
				foreach(GameObject go in answers){go.GetComponent<answerScript>().tapable = true;}
				
			}else{hisTimer+= Time.deltaTime;}
			}

		}else{hisTimer = 0f;set = false;}

		// end becomes true only on the frame that loads Note.
		if (end)
			GameObject.Find ("fond").GetComponent<fondScript> ().disapear = true;

	}

	/// <summary>
	/// Writes the question text for one side, wrapped at 30 characters.
	/// </summary>
	void PlaceQuestion(int index, bool he)
	{
		string text = string.Empty;

		Questions[index].TryGetValue("text", out text);
		if (he) {
						question.GetComponentInChildren<TextMesh> ().text = ResolveTextSize (text, 30);
		} else {
						herQuestion.GetComponentInChildren<TextMesh> ().text = ResolveTextSize (text, 30);
				}

	}
	
	void PlaceAnswers(int index, bool he)
	{

		// A missing key leaves null in textAnswer, for example when a question has fewer than
		// three wrong answers; that button shows no text.
		Questions [index].TryGetValue ("wrong1", out textAnswer [0]);
		Questions [index].TryGetValue ("wrong2", out textAnswer [1]);
		Questions [index].TryGetValue ("wrong3", out textAnswer [2]);
		// "true" holds the correct answer text.
		Questions [index].TryGetValue ("true", out textAnswer [3]);

		// reshuffle returns the same array it was given, so shuffle and textAnswer are the same
		// object.
		string[] shuffle = reshuffle (textAnswer);
		for (int j = 0; j < 4; j++)
						Debug.Log (shuffle [j]);
		
		string valid = string.Empty;
		Questions[index].TryGetValue("true", out valid);
		if (he) {
						for (int k = 0; k < 4; k++) {
								answers [k].GetComponentInChildren<TextMesh> ().text = ResolveTextSize (shuffle [k], 30);
								
								// Buttons are matched to the correct answer by text, so every
								// button whose text equals the correct text is marked valid.
								if (shuffle [k] == valid) {
										answers [k].GetComponent<answerScript> ().valid = 1;
								} else {
										answers [k].GetComponent<answerScript> ().valid = 0;
								}
						}
				} else {
			// Her side is shuffled a second time, so her button order differs from his.
			string[] shuffle2 = reshuffle(shuffle);
						for (int k = 0; k < 4; k++) {
						herAnswers [k].GetComponentInChildren<TextMesh> ().text = ResolveTextSize (shuffle2 [k], 30);
							
							if (shuffle2 [k] == valid) {
								herAnswers [k].GetComponent<answerScript> ().valid = 1;
							} else {
								herAnswers [k].GetComponent<answerScript> ().valid = 0;
							}
						}
						
				}
	}
	
	
	/// <summary>
	/// Expects question elements whose children are text, comment and answers. Each answer needs a
	/// valid attribute: "0" marks a wrong answer, numbered wrong1, wrong2 and so on, and any other
	/// value marks the true answer. A second true answer or a duplicate key makes Dictionary.Add
	/// throw, and a missing attribute throws NullReferenceException.
	/// </summary>
	void GetQuestions ()
	{ XmlDocument ThemeDoc = new XmlDocument ();

				
						ThemeDoc.LoadXml (GameAsset.text);
						var nodelist = ThemeDoc.GetElementsByTagName ("question");


				foreach (XmlNode xmlNode in nodelist) {
						var xmlNodeList = xmlNode.ChildNodes;
						
						 Quest = new Dictionary<string, string> (); 
						foreach (XmlNode node in xmlNodeList) {
					
								 
				
								if (node.Name == "text") {

										Quest.Add ("text", node.InnerText);
								}
				
				if (node.Name == "comment")  {
					Quest.Add ("comment", node.InnerText);}	
								if (node.Name == "answers") {
										// Uses the field i as the counter that numbers the wrong
										// answers, starting at 1.
										i = 1;
										answerNb = node.ChildNodes.Count;
									
										foreach (XmlNode answer in node) {
				

												if (answer.Attributes["valid"].Value == "0") {
														Quest.Add ("wrong" + i, answer.InnerText);
												
														i++;
												} else {
														Quest.Add ("true", answer.InnerText);
											 }
					
					 
										}
					
										i = 0;
								}
						}
						Questions.Add (Quest);
				}
	}
	
	
	
	/// <summary>
	/// Greedy wrap. Every word gets a leading space, which Substring(1) strips at the end. Example:
	/// "ab cd" with width 3 gives "ab\ncd". Words longer than the width are not split. Null gives "".
	/// </summary>
	string ResolveTextSize (string input, int lineLength)
	{
		
		// " "[0] is the space character, so the text is split on single spaces.
		string[] words = (input ?? string.Empty).Split (" "[0]);
		
		
		string result = string.Empty;
		string line = string.Empty;
		
		foreach (string s in words) {
			string temp = line + " " + s;
			if (temp.Length > lineLength) {
				result = result + line + "\n";
				line = s;
			} else {
				line = temp;
			}
		}
		
		result += line;
		
		// If the first word alone exceeds the width, the result starts with "\n" rather than a
		// space, and this Substring drops that newline instead.
		return result.Substring (1, result.Length - 1);
		
	}
	
	/// <summary>
	/// Fisher-Yates shuffle done in place; it returns the same array it was passed.
	/// </summary>
	string[] reshuffle(string[] texts)
	{
		for( int t = texts.Length-1 ; t > 0 ; t-- ){
			int rnd = Random.Range( 0 , t + 1 );
			string tmp = texts[t];
			texts[t] = texts[rnd];
			texts[rnd] = tmp;
		}
		
		return texts;
	}


	/// <summary>
	/// The same in-place Fisher-Yates shuffle as reshuffle, for int arrays.
	/// </summary>
	int[ ] reshuffleInt(int[ ] order)
	{
		for( int t = order.Length-1 ; t > 0 ; t-- ){
			int rnd = Random.Range( 0 , t + 1);
			int tmp = order[t];
			order[t] = order[rnd];
			order[rnd] = tmp;
		}
		
		return order;
	}
	
}
