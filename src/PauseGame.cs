/*
 * Shows a pause button and two overlay panels drawn with immediate-mode GUI. All of them are laid
 * out in 1280x800 design units and scaled to the real screen on each OnGUI pass. The pause button
 * sets ispaused, which opens a panel with Resume, Restart and Menu; Escape, caught in Update, sets
 * ischecked, which opens a quit confirmation with Yes and No. Both paths stop play by setting
 * Time.timeScale to 0 and disabling the Time, Score and PictureHit components, and Resume, Restart
 * and No turn them back on. Banner and interstitial ads are requested in Start and shown once, the
 * first time either panel appears.
 */
using UnityEngine;

public class PauseGame : MonoBehaviour 
{



	public GameObject interstitial;
	public GUIStyle pauseBGR;
	/// <summary>
	/// Screen rectangle of the pause button, in the 1280x800 design units that OnGUI scales; every
	/// other Rect field uses the same units.
	/// </summary>
	public Rect pause;
	/// <summary>
	/// Set by the pause button and cleared by Resume, Restart or Menu. While it is true the pause
	/// panel is drawn and the quit dialog is not, even when ischecked is also true.
	/// </summary>
	public bool ispaused;
	public GUIStyle resumeBGR;
	public Rect resume;
	public GUIStyle restartBGR;
	public Rect restart;
	public GUIStyle menuBGR;
	public Rect menu;
	public bool isreume;
	public bool isrestart;
	public bool ismenu;
	public bool ismain;
	public GameObject screm1;
	public GUIStyle yesBGR;
	public Rect yestext;
	public GUIStyle pausebg;
	public Rect pauser ;
	public GUIStyle noBGR;
	public Rect notext;
	/// <summary>
	/// Set when Escape is pressed and cleared only by the No button; it opens the quit dialog
	/// whenever the pause panel is not up.
	/// </summary>
	public bool ischecked;
	public Rect sure;
	public GUIStyle suretext;
	/// <summary>
	/// Gates the ad display so ShowBanner and ShowInterstitial run once. It is true from Start,
	/// cleared by whichever panel opens first, and never set back within this component.
	/// </summary>
	public bool chexk;
	public Rect sure1;
	public GUIStyle suretext1;
	public Rect sure2;
	public GUIStyle suretext2;
	public Rect sure3;
	public GUIStyle suretex3;
	public bool yespressed;
	public GameObject banner;
	public bool nopressed;


	/// <summary>
	/// Design resolution the Rect fields are laid out for; OnGUI divides the screen size by these
	/// two values to get its scale.
	/// </summary>
	public  float width = 1280;
	public  float height = 800;

	void Start () 

	{

		ismenu = false;
		nopressed = false;
		yespressed = false;
		isreume = false;
		// Requests both ads up front so they have time to load before a panel first asks to show
		// them; the ad component must sit on this same GameObject.
		gameObject.GetComponent<GoogleMobileAdsDemoScript>().RequestBanner();
		gameObject.GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
		ischecked = false;
		ismain = false;
		isrestart = false;
		chexk = true;
		ispaused = false;
	}
	
	void Update () 

	{

		// On Android the back button also reports as KeyCode.Escape, so it opens the quit dialog
		// too.
		if(Input.GetKeyDown(KeyCode.Escape))

		{

			// Freezes time-scaled motion right away, before OnGUI draws the quit dialog. Each name
			// below must match an active object, since GameObject.Find only searches active ones.
			Time.timeScale = 0;
			ischecked = true;
			GameObject.Find("Time").GetComponent<time>().enabled = false;
			GameObject.Find("Score").gameObject.GetComponent<score>().enabled = false;
			GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = false;
		}
	}

	void OnGUI()

	{

		//matrix calculate

		float scaleX  = Screen.width / width;
		// Screen.width is an int, but dividing it by the float field gives a float scale. Example:
		// a 1920x1200 screen gives 1920/1280 = 1.5 and 1200/800 = 1.5, so a Rect at (100, 50)
		// draws at (150, 75). A 1920x1080 screen stretches unevenly, by 1.5 and 1.35.
		float scaleY = Screen.height / height;
		// Applies the scale to every GUI call that follows in this pass, so drawing and button
		// hit-testing both work in design units.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0), Quaternion.identity, new Vector3(scaleX, scaleY, 1));

		// Drawn on every pass, including while a panel is open; pressing it again only sets
		// ispaused to true again.
		if(GUI.Button(pause, string.Empty, pauseBGR))

		{

	 		// Only opens the pause panel; Time.timeScale and the components are switched off
	 		// inside the ispaused branch below.
	 		ispaused=true;
		} 

		// If Escape was pressed while paused, ischecked stays set. The quit dialog then appears as
		// soon as Resume clears ispaused, because the else branch takes over on the next pass.
		if(ispaused)

		{

			// True for scene indices 0 through 21. In any other scene the panel is not drawn,
			// though the ad block further down still runs.
			if(Application.loadedLevel==0||Application.loadedLevel==1||Application.loadedLevel==2||Application.loadedLevel==3||Application.loadedLevel==4||Application.loadedLevel==5||Application.loadedLevel==6||Application.loadedLevel==7||Application.loadedLevel==8||Application.loadedLevel==9||Application.loadedLevel==10||Application.loadedLevel==11||Application.loadedLevel==12||Application.loadedLevel==13||Application.loadedLevel==14||Application.loadedLevel==15||Application.loadedLevel==16||Application.loadedLevel==17||Application.loadedLevel==18||Application.loadedLevel==19||Application.loadedLevel==20||Application.loadedLevel==21)
			{
	
				// Re-applied on every GUI pass while paused, so pausing through the button, which
				// sets no time scale itself, still stops the game.
				Time.timeScale=0;
				GameObject.Find("Score").gameObject.GetComponent<score>().enabled = false;
				GameObject.Find("Time").GetComponent<time>().enabled = false;
				GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = false;

				// Later GUI calls draw on top, so this label and the Paused box are drawn before
				// the buttons to sit behind them.
				GUI.Label(sure2, string.Empty, suretext2);
				GUI.Box(pauser, " Paused ",pausebg);
				// Resume undoes the pause by setting the time scale back to 1 and re-enabling the
				// components. It also enables the TouchController on CF-FPP, which the pause
				// itself leaves alone.
				if(GUI.Button(resume, " Resume ", resumeBGR))	

				{
	
					Time.timeScale=1;
		 			ispaused = false;
					GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
					GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
					GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
					GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
		 			isreume=false;
		
				}

				// Scenes 0 and 1 both restart into scene 1, so restarting from scene 0 moves on to
				// scene 1. This block and the one for scene 2 do not touch the TouchController.
				if(Application.loadedLevel==1||Application.loadedLevel==0)
				{
					if(GUI.Button(restart, " Restart ", restartBGR))	
						
					{

						Application.LoadLevel(1);
						ispaused= false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						// Time.timeScale is global and is not reset by loading a scene, so each
						// restart block sets it back to 1; without this the reloaded level would
						// start frozen.
						Time.timeScale = 1;
						isrestart = false;
						
					}
				}
				if(Application.loadedLevel==2)
				{
					if(GUI.Button(restart, " Restart ", restartBGR))	
						
					{
						Application.LoadLevel(2);
						ispaused = false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale=1;
						isrestart=false;
						
					}
				}
				if(Application.loadedLevel==3)
				{
					if(GUI.Button(restart, " Restart ", restartBGR))	
						
					{
						
						// The blocks for scenes 3 to 21 differ only in the index passed to
						// LoadLevel. Each of them reloads the current scene and re-enables the
						// TouchController on CF-FPP.
						Application.LoadLevel(3);
						ispaused= false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale=1;
						isrestart=false;
						
					}
				}
				if(Application.loadedLevel==4)
				{
					if(GUI.Button(restart, " Restart ", restartBGR))	
						
					{
						
						Application.LoadLevel(4);
						ispaused= false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale=1;
						isrestart=false;
						
					}
				}
				if(Application.loadedLevel==5)
				{
					if(GUI.Button(restart, " Restart ", restartBGR))	
						
					{
						
						Application.LoadLevel(5);
						ispaused= false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale=1;
						isrestart=false;
						
					}
				}
				if(Application.loadedLevel==6)
				{
					if(GUI.Button(restart, " Restart ", restartBGR))	
						
					{
						
						Application.LoadLevel(6);
						ispaused= false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale=1;
						isrestart=false;
						
					}
				}
				if(Application.loadedLevel==7)
				{
					if(GUI.Button(restart, " Restart ", restartBGR))	
						
					{
						
						Application.LoadLevel(7);
						ispaused= false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale=1;
						isrestart=false;
						
					}
				}
				if(Application.loadedLevel==8)
				{
					if(GUI.Button(restart, " Restart ", restartBGR))	
						
					{
						
						Application.LoadLevel(8);
						ispaused= false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale=1;
						isrestart=false;
						
					}
				}
				if(Application.loadedLevel==9)
				{
					if(GUI.Button(restart, " Restart ", restartBGR))	
						
					{
						
						Application.LoadLevel(9);
						ispaused= false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale=1;
						isrestart=false;
						
					}
				}
				if(Application.loadedLevel==10)
				{
					if(GUI.Button(restart, " Restart ", restartBGR))	
						
					{
						
						Application.LoadLevel(10);
						ispaused= false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale=1;
						isrestart=false;
						
					}
				}
				if(Application.loadedLevel==11)
				{
					if(GUI.Button(restart, " Restart ", restartBGR))	
						
					{
						
						Application.LoadLevel(11);
						ispaused= false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale=1;
						isrestart=false;
						
					}
				}
				if(Application.loadedLevel==12)
				{
					if(GUI.Button(restart, " Restart ", restartBGR))	
						
					{
						
						Application.LoadLevel(12);
						ispaused= false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale=1;
						isrestart=false;
						
					}
				}
				if(Application.loadedLevel==13)
				{
					if(GUI.Button(restart, " Restart ", restartBGR))	
						
					{
						
						Application.LoadLevel(13);
						ispaused= false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale=1;
						isrestart=false;
						
					}
				}
				if(Application.loadedLevel==14)
				{
					if(GUI.Button(restart, " Restart ", restartBGR))	
						
					{
						
						Application.LoadLevel(14);
						ispaused= false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale=1;
						isrestart=false;
						
					}
				}
				if(Application.loadedLevel==15)
				{
					if(GUI.Button(restart, " Restart ", restartBGR))	
						
					{
						
						Application.LoadLevel(15);
						ispaused= false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale=1;
						isrestart=false;
						
					}
				}
				if(Application.loadedLevel==16)
				{
					if(GUI.Button(restart, " Restart ", restartBGR))	
						
					{
						
						Application.LoadLevel(16);
						ispaused= false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale=1;
						isrestart=false;
						
					}
				}
				if(Application.loadedLevel==17)
				{
					if(GUI.Button(restart, " Restart ", restartBGR))	
						
					{
						
						Application.LoadLevel(17);
						ispaused= false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale=1;
						isrestart=false;
						
					}
				}
				if(Application.loadedLevel==18)
				{
					if(GUI.Button(restart, " Restart ", restartBGR))	
						
					{
						
						Application.LoadLevel(18);
						ispaused= false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale=1;
						isrestart=false;
						
					}
				}
				if(Application.loadedLevel==19)
				{
					if(GUI.Button(restart, " Restart ", restartBGR))	
						
					{
						
						Application.LoadLevel(19);
						ispaused= false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale=1;
						isrestart=false;
						
					}
				}
				if(Application.loadedLevel==20)
				{
					if(GUI.Button(restart, " Restart ", restartBGR))	
						
					{
						
						Application.LoadLevel(20);
						ispaused= false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale=1;
						isrestart=false;
						
					}
				}
				if(Application.loadedLevel==21)
				{
					if(GUI.Button(restart, " Restart ", restartBGR))	
						
					{
						
						Application.LoadLevel(21);
						ispaused= false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale=1;
						isrestart=false;
						
					}
				}
				// Goes to the scene named Mainmenu rather than to an index. Unlike Resume and
				// Restart, it neither resets the time scale nor re-enables the components.
				if(GUI.Button(menu, " Menu ", menuBGR))	
					
				{
					
					Application.LoadLevel("Mainmenu");
					ismenu=false;
					ispaused= false;
				}
			}

			// Shared with the quit dialog: whichever panel opens first shows the banner and
			// interstitial, and the other finds chexk already false.
			if(chexk)
				
			{

				chexk = false;
				gameObject.GetComponent<GoogleMobileAdsDemoScript>().ShowBanner();
				gameObject.GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
			}
		}

		else if(!ispaused &&ischecked)
			
		{
			
			// Held at 0 on every pass for as long as the dialog stays open.
			Time.timeScale=0;
			yespressed = !yespressed;
			nopressed = !nopressed;
			
			GUI.Label(sure1, string.Empty, suretext1);
			GUI.Box(sure3, string.Empty, suretex3);
			GUI.Box(sure, "Are you sure you \n want to Quit ? ", suretext);
			
			// Application.Quit ends a player build; inside the Unity Editor the call is ignored.
			if(GUI.Button(yestext, " Yes ", yesBGR))	
				
			{
				
				Application.Quit();     
			}
			
			// No closes the dialog by clearing ischecked, then restores the same time scale and
			// components that Resume restores.
			if(GUI.Button(notext, " No ", noBGR))	
				
			{
				
				ischecked = false;
				GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
				Time.timeScale=1;
				GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
				GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
				GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
				nopressed = false;
			}

			// The same one-time ad gate as in the pause branch, reading the same chexk flag.
			if(chexk)
				
			{
				
				chexk = false;
				gameObject.GetComponent<GoogleMobileAdsDemoScript>().ShowBanner();
				gameObject.GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
			}
		}
	}
}
