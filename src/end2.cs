/*
 * Runs the game-over screen: Awake requests the banner and interstitial ads, restores normal time
 * and clears the static isOver flag, and Update copies the current score from the "Score" object
 * every frame. OnGUI scales all drawing from a 1280x800 layout and does nothing visible until
 * isOver becomes true. From then on, each OnGUI pass disables the UI, pause, timer, touch-control
 * and score components, freezes time, and draws the score with Menu and Restart buttons. The ads
 * are shown only on the first such pass.
 */
using UnityEngine;

public class end2 : MonoBehaviour {

	public GameObject interstitial ;

	public Rect backimg;
	
	public GUIStyle backimg1;


	/// <summary>
	/// Being static, this flag outlives a scene reload, which is why Awake and both buttons set it
	/// back to false.
	/// </summary>
	public static bool isOver ;

	public GUIStyle restartBGR;
	public Rect restart;

	public GUIStyle mainBGR;
	public Rect maintext;
	public bool ismain ;

	public Rect panel;
	public GUIStyle panelBGR;
	public GameObject interstial ;
	public float width = 1280;
	public float height = 800;


	public GUIStyle over;
	public Rect overR;

	private bool toggleScore;
	int once = 0 ;

	public Rect scor1;
	public GUIStyle score11;
	public GameObject scoreobject;
	public int totscore;

	/// <summary>
	/// Starts true in Awake and is cleared on the first game-over pass, so the ads are shown once
	/// per scene load.
	/// </summary>
	public bool chexk ;

	public GameObject banner ;

	public GameObject uiss ;

	// Use this for initialization
	void Awake() {

		chexk = true ;

		isOver = false ;
		gameObject.GetComponent<GoogleMobileAdsDemoScript>().RequestBanner();
		gameObject.GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();

		// OnGUI sets the time scale to 0 on game over, and the scale is not reset by a scene load,
		// so it is restored here.
		Time.timeScale = 1 ;
		ismain = false ;

		uiss = GameObject.FindGameObjectWithTag ("Ui") ;
		
		toggleScore = false;
	}
	
	// Update is called once per frame
	void Update () 
	{

		// Once the game-over pass disables the score component, this value should stop changing,
		// and the label shows the final score.
		totscore = GameObject.Find("Score").GetComponent<score>().GameScore;

	}

	
	void OnGUI()
	{
		// For example, a 1920x1080 screen gives scales of 1.5 and 1.35, so a Rect laid out for
		// 1280x800 fills the same share of the screen.
		float screenScaleWidth = Screen.width / width; //calculate hor scale
		float screenScaleHeight = Screen.height / height; //calculate vert scale
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(screenScaleWidth, screenScaleHeight, 1)); //setting matrix with scales
		if(isOver == true)
		{
			uiss.SetActive(false);

			GameObject.Find("Pause & Quit").GetComponent<PauseGame>().enabled = false;
			GameObject.Find("Time").GetComponent<time>().enabled = false;

			GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = false;
			GameObject.Find("Score").GetComponent<score>().enabled = false;

			GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = false;


			// Pausing physics and timed updates here also keeps the enemies frozen behind the
			// panel.
			Time.timeScale = 0 ;


			GUI.Label(backimg, string.Empty, backimg1);

			GUI.Box(overR , string.Empty , over);

			GUI.Label(scor1, " Score: " + totscore , score11);

			Debug.Log("The score is "+totscore);

			GUI.Box(panel, " Game Over ", panelBGR);

				if (GUI.Button(maintext, " Menu ", mainBGR))
				{
					Application.LoadLevel("MainMenu");
					
					
					
					isOver = false;
				}

			if (GUI.Button(restart, " Restart ", restartBGR))
			{
				Time.timeScale = 1 ;
				isOver = false;
				
				// Reloading the current scene runs Awake again, which requests fresh ads and
				// resets chexk.
				Application.LoadLevel(Application.loadedLevel);
				
				
				
			}

					
						
						
						if(chexk == true)
					{   
							chexk = false ;
						gameObject.GetComponent<GoogleMobileAdsDemoScript>().ShowBanner();
						gameObject.GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
					}

					

		}
	}	
}
