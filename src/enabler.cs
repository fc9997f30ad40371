using UnityEngine;

public class enabler : MonoBehaviour {
	public GameObject menuss ;
	// Use this for initialization
	void Start () {
	
		menuss = GameObject.Find ("Main Camera") ;
		menuss.SetActive (true) ;
	
	}
	
	// Update is called once per frame
	void Update () {
		menuss.SetActive (true) ;
		menuss.GetComponent<MainManu1> ().enabled = true ;
	}
}
