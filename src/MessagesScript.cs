/*
 * Lists saved notes as post-it objects under this RectTransform. It counts the consecutive
 * PlayerPrefs keys note0, note1 and so on, makes the panel 400 units taller per note, and creates
 * one post-it for each. A post-it gets a picture decoded from pic<j> when that key exists, and
 * either the note text or a language-dependent placeholder when the note is empty. RetriveTexture
 * rebuilds a texture from a base64 string stored alongside _w and _h size keys.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class MessagesScript : MonoBehaviour {
    public GameObject postIt;
    public float timer;
    public bool set;

	// Use this for initialization
	void Start () {
        Instantiate();
        timer = 0;
	}
	
	// Update is called once per frame
	void Update () {
       
	}

    void Instantiate() {
        int i = 0;
        // Counting stops at the first missing index, so notes stored after a gap are not shown.
        while (PlayerPrefs.HasKey("note" + (i).ToString())) {
            i += 1;
        }
        GetComponent<RectTransform>().sizeDelta += new Vector2(0, i * 400);
        for (int j = 0; j < i; j++) {

            GameObject post = (GameObject)Instantiate(postIt, transform.position, Quaternion.AngleAxis(-90, new Vector3(0, 0, 1)));
            post.transform.parent = transform;
            // This world position is set after parenting and overrides the spawn point; for
            // example, j = 2 lands at y = -250.
            post.transform.position = new Vector3(-115, -j * 100 - 50, 100);
            post.transform.localScale = new Vector3(1.35f, 1.35f, 1.35f);

            if (PlayerPrefs.HasKey("pic" + j.ToString()))
                post.GetComponentInChildren<RawImage>().texture = RetriveTexture("pic" + j.ToString());
            if (PlayerPrefs.HasKey("note"+j.ToString())){
                if (PlayerPrefs.GetString("note" + j.ToString()) != string.Empty){
                        post.GetComponentInChildren<Text>().text = PlayerPrefs.GetString("note" + j.ToString());
                }else{
                    // The French placeholder is used only when the system language is French;
                    // every other language gets English.
                    if (Application.systemLanguage == SystemLanguage.French)
                        post.GetComponentInChildren<Text>().text = "Pas de message :/";
                    else
                        post.GetComponentInChildren<Text>().text = "No message :/";
                }
            }
        }
    }
    public Texture2D RetriveTexture(string savedImageName)
    {
        string encodedTexture = PlayerPrefs.GetString(savedImageName);
        int w = PlayerPrefs.GetInt(savedImageName + "_w");
        int h = PlayerPrefs.GetInt(savedImageName + "_h");
        // The stored string must be valid base64, otherwise Convert.FromBase64String throws a
        // FormatException.
        byte[] decodedBytes = Convert.FromBase64String(encodedTexture);
        Texture2D texture = new Texture2D(w, h);
        texture.LoadImage(decodedBytes);
        return texture;

    }
}
