/*
 * Menu actions meant to be wired to UI buttons. Load, Options and MainMenu each leave exactly one
 * of the three canvases active. Play and LoadGame both open the "destroyed_city" scene, and Exit
 * quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement; //verplichte namespace die gemaakt word voor deze class

public class MenuScript : MonoBehaviour
{
	//declareren van UI canvasses
	public GameObject MainCanvas;
	public GameObject LoadCanvas;
	public GameObject OptionsCanvas;


	// Use this for initialization
	void Start () 
	{

	}
	

	// Update is called once per frame
	void Update () 
	{
	
	}


	// FUNCTIONALITY VOOR GAME //

	public void Play () 
	{
		// The scene name must match a scene in the build settings, or loading fails.
		SceneManager.LoadScene("destroyed_city");
	}

	public void Load () 
	{
		MainCanvas.SetActive(false);
		LoadCanvas.SetActive(true);
		OptionsCanvas.SetActive(false);
	}

	public void LoadGame () 
	{
		SceneManager.LoadScene("destroyed_city");
	}

	public void Options () 
	{
		MainCanvas.SetActive(false);
		LoadCanvas.SetActive(false);
		OptionsCanvas.SetActive(true);
	}

	public void Exit () 
	{
		Application.Quit();
	}

	public void MainMenu () 
	{
		MainCanvas.SetActive(true);
		LoadCanvas.SetActive(false);
		OptionsCanvas.SetActive(false);
	}
}
