/*
 * Start and Update are both empty, so this component does nothing.
 */
using UnityEngine;

public class cameraHider : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
