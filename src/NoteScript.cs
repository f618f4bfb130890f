/*
 * Waits for the corner to report a submit, then plays this object's animation, shows the replay
 * button, saves the camera output and stores the typed text as the next free note.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoteScript : MonoBehaviour {

    public GameObject note;
    public GameObject corner;
    public bool sent;
    public GameObject text;
    public GameObject camera;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (corner.GetComponent<cornerScript>().submit && !sent)
        {
            GetComponent<Animation>().Play();
            // sent makes this block run only once, even though submit stays true.
            sent = true;
            GameObject.Find("replay").GetComponent<retourScript>().apear = true;
            camera.GetComponent<cameraScript>().Save();
            Save();
        }
	
	}

    void Save (){
        int i = 0;
        // For example, with note0 and note1 already stored, the text goes to note2, which keeps
        // the keys consecutive as MessagesScript expects when it counts them.
        while (PlayerPrefs.HasKey("note"+i))
        {
                i += 1;
        }
        PlayerPrefs.SetString("note" + i, text.GetComponent<Text>().text);
    }
    

}
