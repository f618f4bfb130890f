/*
 * Slides this object between two marker transforms and, while shown, darkens a "shadow" image and
 * shrinks a "cover" object each frame. The set flag records that the cover has finished, so the
 * next SetShow call hides the object instead.
 */
using UnityEngine;

public class carnetScript : MonoBehaviour {
    private bool show;
    public Transform hiden;
    public Transform shown;
    public bool set;

    void Start() {

    }
 
    private bool hide = true;
    public void Update() {
        if (hide == true) {
            // Each frame covers 10×deltaTime of the remaining gap, which gives an ease-out; at 60
            // fps that is about a sixth of the gap per frame.
            transform.position = Vector3.Lerp(transform.position, hiden.position, Time.deltaTime * 10f);
        }
        if (show == true) {
            transform.position = Vector3.Lerp(transform.position, shown.position, Time.deltaTime * 10f);

        }   
        if (transform == show) {
            // The cover's x drops by 0.025 a frame, so from 1 it takes 80 frames to pass -1.
            if (GameObject.Find("cover").transform.localScale.x > -1f) {
                if (GameObject.Find("shadow").GetComponent<UnityEngine.UI.Image>().color.a < 0.5f) {
                    GameObject.Find("shadow").GetComponent<UnityEngine.UI.Image>().color += new Color(0f, 0f, 0f, 0.01f);
                }
                GameObject.Find("cover").transform.localScale -= new Vector3(0.025f, 0f, 0.025f);
            } else {
                set = true;
            }
        }
    }

    public void SetHide() {
        hide = true;
        show = false;
    }

    public void SetShow() {
        // Once the cover has finished, SetShow acts as a toggle.
        if (set == true) {
            SetHide();
            set = false;
        } else {
            hide = false;
            show = true;
        }
    }
}
