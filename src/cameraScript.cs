/*
 * Shows a live device camera feed in imgCam, preferring front cameras and otherwise a back camera
 * with the image turned 90 degrees. Snap freezes the current frame into a texture, flashes the
 * opercule overlay and stops the feed; Delete resumes the feed and Save stores the frozen frame in
 * PlayerPrefs. Save only stores a frame when Snap has run since the last Delete.
 */
using UnityEngine;

public class cameraScript : MonoBehaviour {
	WebCamTexture webCamTexture; 
	public UnityEngine.UI.RawImage imgCam;
	private bool snaped = false;
	public UnityEngine.UI.Image opercule;
	private int _CaptureCounter = 0;
	private bool took = false;
	private Texture2D snap;
	
	public void Start(){
		opercule.color = new Color (255, 255, 255, 0);
		gameObject.SetActive(true);
		
		Debug.Log ("Camera devices:");
		WebCamDevice[] devices = WebCamTexture.devices;
		bool camFound = false;
		// Every front camera found starts its own texture and stops the one before; the last one
		// listed is shown.
		for(int i = 0; i < devices.Length; i++){
			if(devices[i].isFrontFacing){
				if(camFound)
					webCamTexture.Stop();
				webCamTexture = new WebCamTexture();
				webCamTexture.deviceName = devices[i].name;
				webCamTexture.Play();
				camFound = true;
			}
			
			Debug.Log(devices[i].name);
		}
		
		if(!camFound){
			for(int i = 0; i < devices.Length; i++){
				if(!devices[i].isFrontFacing){
					if(camFound)
						webCamTexture.Stop();
					webCamTexture = new WebCamTexture();
					webCamTexture.deviceName = devices[i].name;
					webCamTexture.Play();
					camFound = true;
					imgCam.rectTransform.rotation = Quaternion.AngleAxis(90,Vector3.forward);
				}
				
				Debug.Log(devices[i].name);
			}
		}
		
		imgCam.texture = webCamTexture;
		
	}
	
	
	
	void Update () {
		if (snaped) {
			// The overlay alpha drops by 0.025 per frame, so a flash from 1 fades out over about
			// 40 frames.
			if(opercule.color.a > 0.0f)
				opercule.color += new Color(0,0,0,-0.025f);
			else
				snaped=false;
			
		}
	}
		
	public void Snap() {
		snap = new Texture2D(webCamTexture.width,webCamTexture.height);
		snap.SetPixels(webCamTexture.GetPixels());
		snap.Apply();
		
		imgCam.texture=snap;
		opercule.color = new Color (255, 255, 255, 1);
		snaped=true;
		took=true;
		webCamTexture.Stop();
		
	}
	
	public void Delete() {
		webCamTexture.Play();
		imgCam.texture=webCamTexture;
		opercule.color = new Color (255, 255, 255, 0);
		took = false;
	}
	
	public void Save() {
		if (took) {
			byte[] bytes = snap.EncodeToPNG();
			string encodedTexture = System.Convert.ToBase64String (bytes);
			int numImg = 0;
			// Picks the first index n with no note+n key, then stores the PNG as base64 under
			// pic+n along with its size, since PlayerPrefs holds only strings and numbers.
			while(PlayerPrefs.HasKey("note"+numImg)){
				numImg++;
			}		
			PlayerPrefs.SetString("pic"+numImg, encodedTexture);
			PlayerPrefs.SetInt("pic"+numImg+"_w", snap.width);
			PlayerPrefs.SetInt("pic"+numImg+"_h", snap.height);
	    }
		webCamTexture.Stop();
	}
	
}
