using UnityEngine;

public class saveScript : MonoBehaviour
{
	public Sprite saveEN;
	// Use this for initialization
	void Start ()
	{
		// French keeps the sprite set on the object; other languages swap in saveEN.
		if (Application.systemLanguage == SystemLanguage.French) {
		Debug.Log("coucou");
		}else{
		GetComponent<UnityEngine.UI.Image>().sprite=saveEN;
			}
		

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
