/*
 * Runs a per-scene countdown in Update and draws it as a Time label scaled to a 1280 by 800
 * layout. Once the count drops below zero, Update sets end2.isOver. Every frame it also hides the
 * banner and calls ShowInterstitial through the GoogleMobileAdsDemoScript on the same object.
 */
using UnityEngine;

public class time : MonoBehaviour {
	public GUIStyle timeBGR;
	public Rect times;
	public GameObject interstitial; 
	public bool ischecked;
	public float ttime;
	public bool chexk;
	public float timerforad;
	// Use this for initialization
	void Start () {
		chexk = true;
		timerforad = 60;
		GetComponent<GoogleMobileAdsDemoScript> ().RequestBanner ();
		GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();

		// Scenes 2 and 3 start at 130 seconds, 4 at 220, 5 at 340, 6 at 450, and every scene above
		// 6 at 980; other scenes keep the inspector value.
		if (Application.loadedLevel == 2 || Application.loadedLevel == 3) {
			ttime = 130;
		} else if(Application.loadedLevel == 4){
			ttime = 220;
		}
		else if(Application.loadedLevel == 5){
			ttime = 340;
		}
		else if(Application.loadedLevel == 6){
			ttime = 450;
		}
		else if(Application.loadedLevel > 6){
			ttime = 980;
		}
		ischecked = false;
		if (chexk) {
			chexk = false;
		}

	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<GoogleMobileAdsDemoScript> ().HideBanner ();
		GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
		if (ttime > 0) {
			ttime-=Time.deltaTime;
		}
		else if(ttime == 0){
			Time.timeScale = 0;
		}else {
			end2.isOver = true;
		}

		if (end2.isOver == false) {
			timerforad -= Time.deltaTime;
			if (timerforad <= 0) {
				if (chexk) {
					chexk = false;
				}
				timerforad = 30f;
				chexk = true;
			}
		}
	}
	
	public float width = 1280;
	public float height = 800;
	void OnGUI(){
		float rx = Screen.width / width;
		float ry = Screen.height / height; 
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1)); 

		GUI.Box (times, "", timeBGR); // time counter
		GUI.Label (times, "Time: "+ Mathf.RoundToInt(ttime),timeBGR ); // time counter
	}
}
