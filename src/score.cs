/*
 * Draws the in-level score display with IMGUI and decides when a level is complete. On every OnGUI
 * pass it picks a block by the loaded scene index and shows a targets counter against that scene's
 * quota. Once GameScore reaches the quota it stops the clock and pause components, counts tim
 * down, then sets compe and writes a progress key to PlayerPrefs. While compe is true it hides the
 * Ui-tagged object and shows the completion panel with Menu and Next buttons. It shows the banner
 * and interstitial once, guarded by chexk, through the GoogleMobileAdsDemoScript on the same
 * GameObject.
 */
using UnityEngine;

public class score : MonoBehaviour {

	public GameObject interstitial;                                           
	public float timer;
	public GUIStyle scor;
	/// <summary>
	/// Layout rectangles like this one are in a 1280 by 800 reference space, because OnGUI scales
	/// GUI.matrix to the real screen before drawing.
	/// </summary>
	public Rect scoreR;
	/// <summary>
	/// This class only resets it to 0 in Start and reads it in OnGUI; a level completes at 100
	/// points per target, e.g. the scene showing /6 completes at 600.
	/// </summary>
	public int GameScore;
	public Rect comp;
	public GUIStyle compBGR;
	/// <summary>
	/// Nothing in this class sets it back to false, so once a level completes the panel stays until
	/// another scene loads.
	/// </summary>
	public bool compe;
	public Rect pscor;
	public GUIStyle pscoreBGR;
	public GUIStyle mainBGR;
	public Rect maintext;
	public GUIStyle nextBGR;
	public Rect next;
	public bool isnext;
	/// <summary>
	/// Seconds to wait after the score quota is met before the completion panel appears; Start sets
	/// it to 1.5.
	/// </summary>
	public float tim;
	public int count;
	public GUIStyle countBGR;
	public Rect counter;
	/// <summary>
	/// Found by the Ui tag in Start; each scene needs such an active object, or the SetActive call
	/// on completion throws.
	/// </summary>
	public GameObject uiss;
	public GUIStyle countBGR2;
	public Rect counter2;

	/// <summary>
	/// One-shot flag so the banner and interstitial are shown only on the first completion pass.
	/// </summary>
	public bool chexk;

	public GUIStyle Gamebgr;
	public Rect gamepanel;

	public bool once;

	/// <summary>
	/// Runs once per scene load, so every level starts with zero score and targets and no
	/// completion, with fresh ad requests that can load during play before they are shown at
	/// completion.
	/// </summary>
	void Start () {
		timer = 5;
		chexk = true;
		once = true;
		uiss = GameObject.FindGameObjectWithTag ("Ui");
		GameScore = 0;
		compe = false;
		count = 0;
		GetComponent<GoogleMobileAdsDemoScript> ().RequestBanner ();
		GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();

		tim = 1.5f;

	}

	/// <summary>
	/// Reference resolution; on a 1920 by 1080 screen rx is 1.5 and ry is 1.35, so a Rect at x 100
	/// draws at pixel 150, and the layout stretches when the aspect ratio differs.
	/// </summary>
	public float width = 1280;
	public float height = 800;
	void OnGUI(){
		float rx = Screen.width / width;
		float ry = Screen.height / height; 
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1)); 

		// Drawn in every scene, including scene 0 and any scene without a block below.
		GUI.Box (scoreR, "Score:" + GameScore,scor); //score

		// Each scene index has its own block: it draws the target counter against the quota and,
		// once the score reaches 100 per target, stops the clock and the pause controls. Scene 1
		// needs 4 targets, or 400 points, and writes l2 = 2.
		if (Application.loadedLevel == 1) {
			GUI.Box (counter, "Targets  " + Mathf.RoundToInt(count) + "/4", countBGR);

			if (GameScore>=400 ){
				// Looked up by exact name on every pass; an absent or inactive object makes Find
				// return null, and this line then throws.
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled=false;
				GameObject.Find("Time").GetComponent<time>().enabled=false;


				// OnGUI runs once per GUI event, often several times a frame, and every pass
				// subtracts deltaTime, so this delay can end sooner than 1.5 real seconds.
				tim-=Time.deltaTime;
				if(tim<=0){
					compe = true;
					// Written on every pass after the delay; SetInt overwrites the same key with
					// the same value, so the repeats change nothing.
					PlayerPrefs.SetInt("l2",2 );

				}
			}
		}


		// Scene 2 needs 2 targets, or 200 points, and writes m1 = 1. From here on, scene s writes
		// key m(s-1) with value s-1, e.g. scene 21 writes m20 = 20.
		if (Application.loadedLevel == 2) {
			GUI.Box(counter, "Targets  " + Mathf.RoundToInt(count) +"/2",countBGR);
			if (GameScore>= 200) {
				GameObject.Find("Time").GetComponent<time>().enabled=false;

				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled=false;


				tim-=Time.deltaTime;
				if(tim<=0){
					compe = true;

					PlayerPrefs.SetInt("m1",1 );

				}
			}
		}
		// Scene 3 needs 300 points. Unlike the other scenes, it sets compe and m2 = 2 as soon as
		// the quota is met, without the tim delay.
		if (Application.loadedLevel == 3) {
			GUI.Box(counter, "Targets  " + Mathf.RoundToInt(count) +"/3",countBGR);
			if (GameScore>=300 ){
				GameObject.Find("Time").GetComponent<time>().enabled=false;
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled=false;
				compe = true;

				PlayerPrefs.SetInt("m2",2 );

				if(tim<=0){
					compe = true;
					PlayerPrefs.SetInt("l2",2 );
				}
			}
		}

		// From scene 4 on, reaching the quota also disables PictureHit at once instead of waiting
		// for the completion block.
		if (Application.loadedLevel == 4) {
			GUI.Box(counter, "Targets  " + Mathf.RoundToInt(count) +"/4",countBGR);
			if (GameScore>=400 ){
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled=false;
				GameObject.Find("Time").GetComponent<time>().enabled=false;
				GameObject.Find("PictureHit").GetComponent<PictureHit> ().enabled = false;
				tim-=Time.deltaTime;
				if(tim<=0){
					compe = true;
					PlayerPrefs.SetInt("m3",3 );

				}
			}
		}

		if (Application.loadedLevel == 5) {
			GUI.Box(counter, "Targets  " + Mathf.RoundToInt(count) +"/4",countBGR);
			if (GameScore>=400 ){
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled=false;
				GameObject.Find("Time").GetComponent<time>().enabled=false;
				GameObject.Find("PictureHit").GetComponent<PictureHit> ().enabled = false;
				tim-=Time.deltaTime;
				if(tim<=0){
					compe = true;

					PlayerPrefs.SetInt("m4",4 );
				}
			}
		}

		if (Application.loadedLevel == 6) {
			GUI.Box(counter, "Targets  " + Mathf.RoundToInt(count) +"/4",countBGR);
			if (GameScore>=400 ){
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled=false;
				GameObject.Find("Time").GetComponent<time>().enabled=false;
				GameObject.Find("PictureHit").GetComponent<PictureHit> ().enabled = false;
				tim-=Time.deltaTime;
				if(tim<=0){
					compe = true;

					PlayerPrefs.SetInt("m5",5 );
				}
			}
		}

		// Quotas rise with the scene: 7 and 8 need 5 targets, 9 needs 6, 10 needs 7, 11 and 12
		// need 9, 13 to 15 need 10, 16 to 18 need 11, and 19 to 21 need 14.
		if (Application.loadedLevel == 7) {
			GUI.Box(counter, "Targets  " + Mathf.RoundToInt(count) +"/5",countBGR);
			if (GameScore>=500 ){
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled=false;
				GameObject.Find("Time").GetComponent<time>().enabled=false;
				GameObject.Find("PictureHit").GetComponent<PictureHit> ().enabled = false;

				tim-=Time.deltaTime;
				if(tim<=0){
					compe = true;

					PlayerPrefs.SetInt("m6",6 );

				}
			}
		}
		if (Application.loadedLevel == 8) {
			GUI.Box(counter, "Targets  " + Mathf.RoundToInt(count) +"/5",countBGR);
			if (GameScore>=500 ){
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled=false;
				GameObject.Find("Time").GetComponent<time>().enabled=false;
				GameObject.Find("PictureHit").GetComponent<PictureHit> ().enabled = false;

				tim-=Time.deltaTime;
				if(tim<=0){
					compe = true;

					PlayerPrefs.SetInt("m7",7 );

				}
			}
		}
		if (Application.loadedLevel == 9) {
			GUI.Box(counter, "Targets  " + Mathf.RoundToInt(count) +"/6",countBGR);
			if (GameScore>=600 ){
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled=false;
				GameObject.Find("Time").GetComponent<time>().enabled=false;
				GameObject.Find("PictureHit").GetComponent<PictureHit> ().enabled = false;
				tim-=Time.deltaTime;
				if(tim<=0){
					compe = true;

					PlayerPrefs.SetInt("m8",8 );
				}
			}
		}
		if (Application.loadedLevel == 10) {
			GUI.Box(counter, "Targets  " + Mathf.RoundToInt(count) +"/7",countBGR);
			if (GameScore>=700 ){
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled=false;
				GameObject.Find("Time").GetComponent<time>().enabled=false;
				GameObject.Find("PictureHit").GetComponent<PictureHit> ().enabled = false;
				tim-=Time.deltaTime;
				if(tim<=0){
					compe = true;

					PlayerPrefs.SetInt("m9",9 );

				}
			}
		}
		if (Application.loadedLevel == 11) {
			GUI.Box(counter, "Targets  " + Mathf.RoundToInt(count) +"/9",countBGR);
			if (GameScore>=900 ){
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled=false;
				GameObject.Find("Time").GetComponent<time>().enabled=false;
				GameObject.Find("PictureHit").GetComponent<PictureHit> ().enabled = false;
				tim-=Time.deltaTime;
				if(tim<=0){
					compe = true;
					PlayerPrefs.SetInt("m10",10 );
				}
			}
		}
		if (Application.loadedLevel == 12) {
			GUI.Box(counter, "Targets  " + Mathf.RoundToInt(count) +"/9",countBGR);
			if (GameScore>=900 ){
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled=false;
				GameObject.Find("Time").GetComponent<time>().enabled=false;
				GameObject.Find("PictureHit").GetComponent<PictureHit> ().enabled = false;
				tim-=Time.deltaTime;
				if(tim<=0){
					compe = true;
					PlayerPrefs.SetInt("m11",11 );
				}
			}
		}
		if (Application.loadedLevel == 13) {
			GUI.Box(counter, "Targets  " + Mathf.RoundToInt(count) +"/10",countBGR);
			if (GameScore>=1000 ){
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled=false;
				GameObject.Find("Time").GetComponent<time>().enabled=false;
				GameObject.Find("PictureHit").GetComponent<PictureHit> ().enabled = false;
				tim-=Time.deltaTime;
				if(tim<=0){
					compe = true;
					PlayerPrefs.SetInt("m12",12 );
				}
			}
		}
		if (Application.loadedLevel == 14) {
			GUI.Box(counter, "Targets  " + Mathf.RoundToInt(count) +"/10",countBGR);
			if (GameScore>=1000 ){
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled=false;
				GameObject.Find("Time").GetComponent<time>().enabled=false;
				GameObject.Find("PictureHit").GetComponent<PictureHit> ().enabled = false;
				tim-=Time.deltaTime;
				if(tim<=0){
					compe = true;
					PlayerPrefs.SetInt("m13",13 );
				}
			}
		}
		if (Application.loadedLevel == 15) {
			GUI.Box(counter, "Targets  " + Mathf.RoundToInt(count) +"/10",countBGR);
			if (GameScore>=1000 ){
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled=false;
				GameObject.Find("Time").GetComponent<time>().enabled=false;
				GameObject.Find("PictureHit").GetComponent<PictureHit> ().enabled = false;
				tim-=Time.deltaTime;
				if(tim<=0){
					compe = true;
					PlayerPrefs.SetInt("m14",14 );
				}
			}
		}
		if (Application.loadedLevel == 16) {
			GUI.Box(counter, "Targets  " + Mathf.RoundToInt(count) +"/11",countBGR);
			if (GameScore>=1100 ){
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled=false;
				GameObject.Find("Time").GetComponent<time>().enabled=false;
				GameObject.Find("PictureHit").GetComponent<PictureHit> ().enabled = false;
				tim-=Time.deltaTime;
				if(tim<=0){
					compe = true;
					PlayerPrefs.SetInt("m15",15 );
				}
			}
		}
		if (Application.loadedLevel == 17) {
			GUI.Box(counter, "Targets  " + Mathf.RoundToInt(count) +"/11",countBGR);
			if (GameScore>=1100 ){
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled=false;
				GameObject.Find("Time").GetComponent<time>().enabled=false;
				GameObject.Find("PictureHit").GetComponent<PictureHit> ().enabled = false;
				tim-=Time.deltaTime;
				if(tim<=0){
					compe = true;
					PlayerPrefs.SetInt("m16",16 );
				}
			}
		}
		if (Application.loadedLevel == 18) {
			GUI.Box(counter, "Targets  " + Mathf.RoundToInt(count) +"/11",countBGR);
			if (GameScore>=1100 ){
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled=false;
				GameObject.Find("Time").GetComponent<time>().enabled=false;
				GameObject.Find("PictureHit").GetComponent<PictureHit> ().enabled = false;
				tim-=Time.deltaTime;
				if(tim<=0){
					compe = true;
					PlayerPrefs.SetInt("m17",17 );
				}
			}
		}
		// The last three scenes share the highest quota, 14 targets and 1400 points.
		if (Application.loadedLevel == 19) {
			GUI.Box(counter, "Targets  " + Mathf.RoundToInt(count) +"/14",countBGR);
			if (GameScore>=1400 ){
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled=false;
				GameObject.Find("Time").GetComponent<time>().enabled=false;
				GameObject.Find("PictureHit").GetComponent<PictureHit> ().enabled = false;
				tim-=Time.deltaTime;
				if(tim<=0){
					compe = true;
					PlayerPrefs.SetInt("m18",18 );
				}
			}
		}
		if (Application.loadedLevel == 20) {
			GUI.Box(counter, "Targets  " + Mathf.RoundToInt(count) +"/14",countBGR);
			if (GameScore>=1400 ){
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled=false;
				GameObject.Find("Time").GetComponent<time>().enabled=false;
				GameObject.Find("PictureHit").GetComponent<PictureHit> ().enabled = false;
				tim-=Time.deltaTime;
				if(tim<=0){
					compe = true;
					PlayerPrefs.SetInt("m19",19 );
				}
			}
		}
		if (Application.loadedLevel == 21) {
			GUI.Box(counter, "Targets  " + Mathf.RoundToInt(count) +"/14",countBGR);
			if (GameScore>=1400 ){
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled=false;
				GameObject.Find("Time").GetComponent<time>().enabled=false;
				GameObject.Find("PictureHit").GetComponent<PictureHit> ().enabled = false;
				tim-=Time.deltaTime;
				if(tim<=0){
					compe = true;
					PlayerPrefs.SetInt("m20",20 );
				}
			}
		}

		/*
		 * GUI if level was completed
		 */

		if (compe) {
			// Runs on every pass while the level is complete: it hides the gameplay UI and keeps
			// pause, hit detection, touch input and the clock disabled.
			uiss.SetActive(false);
			// Time.timeScale persists across scene loads, so resetting it to 1 keeps Menu and Next
			// from opening a frozen scene if the clock had set it to 0.
			Time.timeScale = 1;
			GameObject.Find("Pause & Quit").GetComponent<PauseGame>().enabled =false;
			GameObject.Find("PictureHit").GetComponent<PictureHit> ().enabled = false;
			// Disables touch input on the player object so play stops behind the panel.
			GameObject.Find("CF-FPP").GetComponent<TouchController> ().enabled = false;
			GameObject.Find("Time").GetComponent<time> ().enabled = false;
			// IMGUI draws in call order, so the panel boxes go first and the labels and buttons
			// are drawn over them.
			GUI.Box (comp, "", compBGR); //complete
			GUI.Box (gamepanel,"",Gamebgr);//GamePanel
			GUI.Box (pscor,"Your score is : "+ GameScore,pscoreBGR);//Score
			GUI.Label(counter2, " Level Completed ", countBGR2);
			// GUI.Button returns true on the pass that handles the click, and LoadLevel(0) then
			// returns to scene 0.
			if (GUI.Button(maintext," Menu ", mainBGR)) {
				Application.LoadLevel(0);
			}


			// Next loads scene s+1 for scenes 2 to 20 and scene 0 from scene 21; scene 1 draws no
			// Next button, only Menu.
			if (Application.loadedLevel == 2) {
				if (GUI.Button(next, " Next ", nextBGR)) 
					Application.LoadLevel(3);
			}

			if (Application.loadedLevel == 3) {
				if (GUI.Button(next, " Next ", nextBGR)) 
					Application.LoadLevel(4);
			}
			if (Application.loadedLevel == 4) {
				if (GUI.Button(next, " Next  ", nextBGR)) 
					Application.LoadLevel(5);
			}
			if (Application.loadedLevel == 5) {
				if (GUI.Button(next, " Next ", nextBGR)) 
					Application.LoadLevel(6);
			}
			if (Application.loadedLevel == 6) {
				if (GUI.Button(next, " Next ", nextBGR)) 
					Application.LoadLevel(7);
			}
			if (Application.loadedLevel == 7) {
				if (GUI.Button(next, " Next ", nextBGR)) 
					Application.LoadLevel(8);
			}
			if (Application.loadedLevel == 8) {
				if (GUI.Button(next, " Next ", nextBGR)) 
					Application.LoadLevel(9);
			}
			if (Application.loadedLevel == 9) {
				if (GUI.Button(next, " Next ", nextBGR)) 
					Application.LoadLevel(10);
			}
			if (Application.loadedLevel == 10) {
				if (GUI.Button(next, " Next ", nextBGR)) 
					Application.LoadLevel(11);
			}
			if (Application.loadedLevel == 11) {
				if (GUI.Button(next, " Next ", nextBGR)) 
					Application.LoadLevel(12);
			}
			if (Application.loadedLevel == 12) {
				if (GUI.Button(next, " Next ", nextBGR)) 
					Application.LoadLevel(13);
			}
			if (Application.loadedLevel == 13) {
				if (GUI.Button(next, " Next ", nextBGR)) 
					Application.LoadLevel(14);
			}
			if (Application.loadedLevel == 14) {
				if (GUI.Button(next, " Next ", nextBGR)) 
					Application.LoadLevel(15);
			}
			if (Application.loadedLevel == 15) {
				if (GUI.Button(next, " Next ", nextBGR)) 
					Application.LoadLevel(16);
			}
			if (Application.loadedLevel == 16) {
				if (GUI.Button(next, " Next ", nextBGR)) 
					Application.LoadLevel(17);
			}
			if (Application.loadedLevel == 17) {
				if (GUI.Button(next, " Next ", nextBGR)) 
					Application.LoadLevel(18);
			}
			if (Application.loadedLevel == 18) {
				if (GUI.Button(next, " Next ", nextBGR)) 
					Application.LoadLevel(19);
			}
			if (Application.loadedLevel == 19) {
				if (GUI.Button(next, " Next ", nextBGR)) 
					Application.LoadLevel(20);
			}
			if (Application.loadedLevel == 20) {
				if (GUI.Button(next, " Next ", nextBGR)) 
					Application.LoadLevel(21);
			}
			if (Application.loadedLevel == 21) {
				if (GUI.Button(next, " Next ", nextBGR)) 
					Application.LoadLevel(0);
			}

			// Clearing chexk first means the show calls run once per scene, even though this block
			// repeats on every pass.
			if (chexk) {
				chexk = false;
				GetComponent<GoogleMobileAdsDemoScript>().ShowBanner();
				GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
			}
		}
	}

}
