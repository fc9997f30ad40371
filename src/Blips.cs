/*
 * Moves a UI marker each frame to its target's minimap position, optionally clamps it inside the
 * map frame and turns it to the target's heading. The marker destroys itself once the target is
 * gone.
 */
using UnityEngine;

public class Blips : MonoBehaviour {

    public Transform target;
    public MiniMaps map;

    public RectTransform myrecttransform;
    public bool lockRotation;
    public bool keepinBounds = true;



	// Use this for initialization
	void Start () {

        // The minimap must be a GameObject named Miniiimaps that carries MiniMaps.
        map = GameObject.Find("Miniiimaps").GetComponent<MiniMaps>();
        myrecttransform = GetComponent<RectTransform>();
	
	}
	



    void LateUpdate()
    {
        if (target == null)
        {

            Destroy(gameObject);
            return;
        }
        Vector2 mapPosition = map.transformPosition(target.position);

        if (keepinBounds)
            mapPosition = map.movementInside(mapPosition);

        if (!lockRotation)
            myrecttransform.localEulerAngles = map.transformRotation(target.eulerAngles);
        
        myrecttransform.localPosition = (mapPosition);

    }


}
