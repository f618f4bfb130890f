/*
 * Eases this object toward the hiden marker by default, or toward the shown marker after SetShow
 * until SetHide is called. The two flags are always set opposite, so only one target is followed.
 */
using UnityEngine;

public class helpScript : MonoBehaviour {
    private bool show;
    public Transform hiden;
    public Transform shown;

    void Start() {

    }
    private bool hide = true;
    public void Update() {
        if (hide == true) {
            transform.position = Vector3.Lerp(transform.position, hiden.position, Time.deltaTime * 10f);
        }
        if (show == true) {
            transform.position = Vector3.Lerp(transform.position, shown.position, Time.deltaTime * 10f);

        } 
    }
    public void SetHide() {
        hide = true;
        show = false;
    }

    public void SetShow() {
        hide = false;
        show = true;
    }
}
