using UnityEngine;

public class textManager : MonoBehaviour
{
		public string[] anglo;
		public UnityEngine.UI.Text[] texts;
		public TextMesh[] textMeshes;

	// Use this for initialization
	void Start ()
	{
				// French keeps the texts as set in the scene; otherwise English strings replace
				// them.
				if (Application.systemLanguage == SystemLanguage.French) {
			Debug.Log("coucou");
				} else {
						for (int i=0; i<texts.Length; i++) {
								texts [i].text = anglo [i];
								

						}

						for (int i=0; i<textMeshes.Length; i++) {
								// The text meshes' entries follow the UI texts' in anglo.
								textMeshes [i].text = anglo [texts.Length + i];

						}
				}
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
