/*
 * Draws a level-select screen with Unity's immediate-mode GUI, scaled from a 1280x800 layout to
 * the actual screen. Each level slot reads a PlayerPrefs key "mN" and becomes a button that loads
 * a scene by build index when the key holds exactly N; otherwise a locked texture is drawn in its
 * place. A back button loads scene 0. Another button sets mainss, which shows an overlay box and
 * runs down the one-second timers value set in Start, and scene 2 is loaded once it reaches zero.
 */
using UnityEngine;

public class levels : MonoBehaviour

{
	
	/// <summary>
	/// Each GUIStyle here is used with a Rect in OnGUI: the style gives the look and the Rect gives
	/// the position in 1280x800 layout units, not screen pixels.
	/// </summary>
	public GUIStyle backimgbgr;
	public Rect backimg;
	public GUIStyle panelbgr;
	public Rect panel;
	public GUIStyle level1bgr;
	public Rect level1;
	public GUIStyle leve21bgr;
	public Rect level2;
	public GUIStyle leve4bgr;
	public Rect level4;
	public GUIStyle level2bgrlock;
	public Rect level2lock;
	public GUIStyle level3bgrlock;
	public Rect level3lock;
	public GUIStyle level4bgrlock;
	public Rect level4lock;
	public GUIStyle waterStyele;
	public Rect waterR;
	public GUIStyle backStyele;
	public Rect backR;

	/// <summary>
	/// Locked-state image for a level slot, drawn at levelr2 when that level is not unlocked; the
	/// leveltexN/levelrN pairs below follow the same pattern.
	/// </summary>
	public Texture2D leveltex2;
	public Rect levelr2;
	
	public GUIStyle level3bgr;
	public Rect level3;
	
	public GUIStyle level4bgr;
	public Rect level34;
	public Texture2D leveltex3;
	public Rect levelr3;
	public Texture2D leveltex4;
	public Rect levelr4;
	public GameObject interstitial;

	public Texture2D leveltex5;
	public Rect levelr5;
	
	
	public Texture2D leveltex6;
	public Rect levelr6;
	
	
	public Texture2D leveltex7;
	public Rect levelr7;
	
	
	public Texture2D leveltex8;
	public Rect levelr8;
	
	
	public Texture2D leveltex9;
	public Rect levelr9;
	
	
	
	
	public Texture2D leveltex10;
	public Rect levelr10;
	
	
	
	
	public Texture2D leveltex11;
	public Rect levelr11;
	
	
	
	
	public Texture2D leveltex12;
	public Rect levelr12;
	
	
	public Texture2D leveltex13;
	public Rect levelr13;
	
	
	public Texture2D leveltex14;
	public Rect levelr14;
	
	
	public Texture2D leveltex15;
	public Rect levelr15;
	
	public Texture2D leveltex16;
	public Rect levelr16;
	
	public Texture2D leveltex17;
	public Rect levelr17;
	
	
	public Texture2D leveltex18;
	public Rect levelr18;
	
	
	public Texture2D leveltex19;
	public Rect levelr19;
	
	
	public Texture2D leveltex20;
	public Rect levelr20;
	
	
	public Texture2D leveltex21;
	public Rect levelr21;
	
	public GUIStyle level5bgr;
	public Rect level35;
	

	
	public GUIStyle level6bgr;
	public Rect level36;
	
	public GUIStyle level7bgr;
	public Rect level37;
	
	
	public GUIStyle level8bgr;
	public Rect level38;
	
	
	public GUIStyle level9bgr;
	public Rect level39;
	
	
	
	public GUIStyle level10bgr;
	public Rect level310;
	
	
	public GUIStyle level11bgr;
	public Rect level311;
	
	
	public GUIStyle level12bgr;
	public Rect level312;
	
	public GUIStyle level13bgr;
	public Rect level313;
	
	public GUIStyle level14bgr;
	public Rect level314;
	
	public GUIStyle level15bgr;
	public Rect level315;
	
	public GUIStyle level16bgr;
	public Rect level316;
	
	public GUIStyle level17bgr;
	public Rect level317;
	
	public GUIStyle level18bgr;
	public Rect level318;
	
	public GUIStyle level19bgr;
	public Rect level319;
	
	public GUIStyle level20bgr;
	public Rect level320;
	
	public GUIStyle level21bgr;
	public Rect level321;
	
	
	public GUIStyle nonback;
	public Rect nobackR;
	
	
	/// <summary>
	/// Seconds left before scene 2 loads; it only decreases while mainss is true.
	/// </summary>
	public float timers;
	
	/// <summary>
	/// Set by the waterR button and not cleared anywhere in the component, so once set the overlay
	/// and countdown keep running until the scene changes.
	/// </summary>
	public bool mainss;

	public string gameId;
	
	/// <summary>
	/// Layout size that all Rects are authored in; OnGUI divides the real screen size by these
	/// values to get the scale.
	/// </summary>
	public float width = 1280f;
	public float height = 800f;
	
	void Start()
	{
	
		// Overwrites any Inspector values, so each load of this scene starts with the overlay
		// hidden and a full one-second countdown.
		mainss=false;
		timers=1f;
	}
	
	void Update () 
	{
	
	
	}
	
	/// <summary>
	/// Runs for every GUI event. Later draw calls paint over earlier ones, so the order is
	/// background, panel, the two buttons, the level slots and finally the overlay.
	/// </summary>
	void OnGUI () 
	{
		// Compute a pseudo matrix to automatically adjust any GUI elements to the screen size.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (Screen.width / width, Screen.height / height, 1));
		// Background and panel are drawn first so that every button appears on top of them.
		GUI.Box ( backimg,"",backimgbgr);
		GUI.Box ( panel,"",panelbgr);
		// GUI.Button returns true only for the event in which the click completes, so the load
		// runs once per click.
		if(GUI.Button(backR,"",backStyele)){
			Application.LoadLevel(0);
		}
		// No scene is loaded here; the switch to scene 2 happens later through the timers
		// countdown at the end of this method.
		if(GUI.Button(waterR,"",waterStyele)){
			mainss=true;		
		}
		
		// Unlock rule: the key must equal its own number. GetInt returns 0 for a missing key, so
		// with no saved progress the slot is locked. Example: m1 = 1 makes the level 2 slot a
		// button that loads build index 3, while m1 = 0 or 2 draws leveltex2 at levelr2 instead.
		if(PlayerPrefs.GetInt("m1")==1){
			
			if(GUI.Button(level2,"",leve21bgr)){
			
				Application.LoadLevel(3);
			}
			
		}
		else
		{
			GUI.DrawTexture(levelr2,leveltex2);
		}
		// Each following block applies the same rule to the next key. For keys m1 to m19 the
		// loaded build index is the key's number plus 2, so m5 loads 7 and m19 loads 21.
		if(PlayerPrefs.GetInt("m2")==2)
		{
			
			if(GUI.Button(level3,"",level3bgr)){
				Application.LoadLevel(4);
			}
		}
		else
		{
			GUI.DrawTexture(levelr3,leveltex3);
		}
		
		if(PlayerPrefs.GetInt("m3")==3){
			
			if(GUI.Button(level34,"",level4bgr)){
				Application.LoadLevel(5);
				
			}
		}
		else
		{
			GUI.DrawTexture(levelr4,leveltex4);
		}
		
		if(PlayerPrefs.GetInt("m4")==4){
			
			if(GUI.Button(level35,"",level5bgr)){
				Application.LoadLevel(6);
			}
		}
		else
		{
			GUI.DrawTexture(levelr5,leveltex5);
		}
		if(PlayerPrefs.GetInt("m5")==5){
			
			if(GUI.Button(level36,"",level6bgr)){
				
				Application.LoadLevel(7);
			}
		}
		else
		{
			GUI.DrawTexture(levelr6,leveltex6);
		}
		
		if(PlayerPrefs.GetInt("m6")==6){
			
			if(GUI.Button(level37,"",level7bgr)){
				
				Application.LoadLevel(8);
			}
		}
		else
		{
			GUI.DrawTexture(levelr7,leveltex7);
		}
		if(PlayerPrefs.GetInt("m7")==7){
			
			if(GUI.Button(level38,"",level8bgr)){
				
				Application.LoadLevel(9);
			}
		}
		else
		{
			GUI.DrawTexture(levelr8,leveltex8);
		}
		if(PlayerPrefs.GetInt("m8")==8){
			
			if(GUI.Button(level39,"",level9bgr)){
				
				Application.LoadLevel(10);
			}
		}
		else
		{
			GUI.DrawTexture(levelr9,leveltex9);
		}
		if(PlayerPrefs.GetInt("m9")==9){
			
			if(GUI.Button(level310,"",level10bgr)){
				
				Application.LoadLevel(11);
			}
		}
		else
		{
			GUI.DrawTexture(levelr10,leveltex10);
		}
		
		
		if(PlayerPrefs.GetInt("m9")==9){
			
			if(GUI.Button(level310,"",level10bgr)){
				
				Application.LoadLevel(11);
			}
		}
		else
		{
			GUI.DrawTexture(levelr10,leveltex10);
		}
		if(PlayerPrefs.GetInt("m10")==10){
			
			if(GUI.Button(level311,"",level11bgr)){
				
				Application.LoadLevel(12);
			}
		}
		else
		{
			GUI.DrawTexture(levelr11,leveltex11);
		}
		if(PlayerPrefs.GetInt("m11")==11){
			
			if(GUI.Button(level312,"",level12bgr)){
				
				Application.LoadLevel(13);
			}
		}
		else
		{
			GUI.DrawTexture(levelr12,leveltex12);
		}
		if(PlayerPrefs.GetInt("m12")==12){
			
			if(GUI.Button(level313,"",level13bgr)){
				
				Application.LoadLevel(14);
			}
		}
		else
		{
			GUI.DrawTexture(levelr13,leveltex13);
		}
		if(PlayerPrefs.GetInt("m13")==13){
			
			if(GUI.Button(level314,"",level14bgr)){
				
				Application.LoadLevel(15);
			}
		}
		else
		{
			GUI.DrawTexture(levelr14,leveltex14);
		}
		if(PlayerPrefs.GetInt("m14")==14){
			
			if(GUI.Button(level315,"",level15bgr)){
				
				Application.LoadLevel(16);
			}
		}
		else
		{
			GUI.DrawTexture(levelr15,leveltex15);
		}
		if(PlayerPrefs.GetInt("m15")==15){
			
			if(GUI.Button(level316,"",level16bgr)){
				
				Application.LoadLevel(17);
			}
		}
		else
		{
			GUI.DrawTexture(levelr16,leveltex16);
		}
		if(PlayerPrefs.GetInt("m16")==16){
			
			if(GUI.Button(level317,"",level17bgr)){
				
				Application.LoadLevel(18);
			}
		}
		else
		{
			GUI.DrawTexture(levelr17,leveltex17);
		}
		if(PlayerPrefs.GetInt("m17")==17){
			
			if(GUI.Button(level318,"",level18bgr)){
				
				Application.LoadLevel(19);
			}
		}
		else
		{
			GUI.DrawTexture(levelr18,leveltex18);
		}
		if(PlayerPrefs.GetInt("m18")==18){
			
			if(GUI.Button(level319,"",level19bgr)){
				
				Application.LoadLevel(20);
			}
		}
		else
		{
			GUI.DrawTexture(levelr19,leveltex19);
		}
		if(PlayerPrefs.GetInt("m19")==19){
			
			if(GUI.Button(level320,"",level20bgr)){
				
				Application.LoadLevel(21);
			}
		}
		else
		{
			GUI.DrawTexture(levelr20,leveltex20);
		}
		if(PlayerPrefs.GetInt("m20")==20){
			
			if(GUI.Button(level321,"",level21bgr)){
				
				Application.LoadLevel(21);
			}
		}
		else
		{
			GUI.DrawTexture(levelr21,leveltex21);
		}
		
		
		// The overlay is drawn after the level slots so it covers them.
		if(mainss)
		{
			// Time.deltaTime is subtracted on each OnGUI call, and Unity makes at least a layout
			// and a repaint call per frame, so the countdown uses up its one second in fewer
			// frames than real time would suggest.
			timers-=Time.deltaTime;
			GUI.Box(nobackR,"",nonback);
		}
		// This check sits outside the mainss block, but timers only decreases inside that block,
		// so the load happens only after the water button has been pressed.
		if(timers<=0.0f)
		{
			Application.LoadLevel(2);
		}
	}
}
