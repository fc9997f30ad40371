/*
 * Draws the main menu with immediate-mode GUI laid out for 1280x800 and scaled to the screen, and
 * drives banner and interstitial ads through a GoogleMobileAdsDemoScript on the same object.
 * Pressing Play shows an overlay and starts a countdown that loads scene 1. Exit swaps the menu
 * for a Yes/No confirmation screen while isEscapeClicked is set.
 */
using UnityEngine;

public class MainManu1 : MonoBehaviour {

	public GUIStyle BackGroundTex;
	public Rect BackGroundR;
	public GUIStyle titleText;
	public Rect titleR;
	public GUIStyle playStyle;
	public Rect playR;
	public GUIStyle soundOnStyle;
	public Rect soundOnR;
	public GUIStyle soundOffStyle;
	public Rect soundOffR;
	public GUIStyle musicOnStyle;
	public Rect musicOnR;
	public GUIStyle musicOffStyle;
	public Rect musicOffR;
	public GUIStyle moreStyle;
	public Rect moreR;
	public GUIStyle rateStyle;
	public Rect rateR;
	public GUIStyle quitbutton;
	public Rect quitR;
	public GUIStyle EscapeBGText;
	public Rect EscapeR;
	public GUIStyle YesStyel;
	public Rect yesR;
	public GUIStyle noStyle;
	public Rect noR;
	public GUIStyle nonback;
	public Rect nobackR;
	public bool isEscapeClicked;
	public bool ishelp;
	public AudioClip click;
	public float timers;
	public GameObject interstial;
	public bool mainss;

	/// <summary>
	/// Design resolution. OnGUI scales every Rect by screen size over these values, so on 1920x1080
	/// rx is 1.5 and ry is 1.35.
	/// </summary>
	private float native_height = 800f;
	private float native_width = 1280f;



	public void Awake() {
		// Requesting in Awake starts ads loading before Update's first Show calls.
		gameObject.GetComponent<GoogleMobileAdsDemoScript>().RequestBanner();
		gameObject.GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
		mainss = false;
		// Delay in seconds between pressing Play and loading scene 1.
		timers = 1f;
	

	}

	// Use this for initialization
	void Start() {
		isEscapeClicked = false;
		ishelp = false;

	}
	
	// Update is called once per frame
	void Update () {
		// Resets the time scale in case an earlier scene left the game paused.
		Time.timeScale = 1f;

		gameObject.GetComponent<GoogleMobileAdsDemoScript>().ShowBanner();
		gameObject.GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();

				if (Input.GetKeyDown(KeyCode.Escape))
				{
						Application.Quit();
						Time.timeScale = 1f;
				}
		
	
	
	}
	
	void OnGUI() {
		
		
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		
		// Only a scale, no offset, so all Rect fields are in 1280x800 units and stretch when the
		// aspect ratio differs.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		
		GUI.Box(BackGroundR, string.Empty, BackGroundTex);

		if(isEscapeClicked){

			if(isEscapeClicked){
			GUI.Box(EscapeR, string.Empty, EscapeBGText);
			
			if(GUI.Button(yesR, " Yes ", YesStyel)){

				Application.Quit();}
			
			if(GUI.Button(noR, " No ", noStyle)){
				
				
				
				// Reloading the scene runs Start again, which clears isEscapeClicked and returns
				// to the menu.
				Application.LoadLevel(Application.loadedLevel);}
			}
		}
		
		
		
		
		
		
		if(!isEscapeClicked){
			
			GUI.Box(titleR, string.Empty, titleText);
			
			if(GUI.Button(playR, " Play ", playStyle)){
				mainss = true;
			}

			// Checked before the decrement below, so the load happens on the GUI pass after the
			// timer drops to zero or below.
			if(timers <=0f){
				Application.LoadLevel(1);
				
			}
      
			if(mainss ){
						GUI.Box(nobackR, string.Empty, nonback);
						// OnGUI can run several times a frame, once per GUI event, so deltaTime
						// may be subtracted more than once per frame.
						timers -= Time.deltaTime;
				}
			// Rate, Exit and More are hidden once Play is pressed, leaving only the overlay during
			// the countdown.
			if (mainss == false){
			if(GUI.Button(rateR, " Rate ", rateStyle)){

				}

			if(GUI.Button(quitR, " Exit ", quitbutton)){
				
				Application.OpenURL(" ");
				isEscapeClicked = true;
				}
			
			if(GUI.Button(moreR, " More ", moreStyle)){
				
				Application.OpenURL(" ");
					}
			}

		}
	


	}


}
