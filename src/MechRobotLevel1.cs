/*
 * Caches the Animator on this GameObject at Start and does nothing else.
 */
using UnityEngine;

public class MechRobotLevel1 : MonoBehaviour {

	public  Animator  anim;

	
	// Use this for initialization
	void Start () {

		anim = gameObject.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {

	    
    
		
	}
}
