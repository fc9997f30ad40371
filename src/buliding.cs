/*
 * Sets this object's material colour to yellow on every frame.
 */
using UnityEngine;

public class buliding : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.GetComponent<Renderer>().material.color = Color.yellow;
	
	}
}
