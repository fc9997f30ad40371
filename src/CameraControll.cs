/*
 * Orbits this transform around target at a distance set by the scroll wheel. Dragging with the
 * left mouse button changes yaw and pitch, and pitch is clamped to 20–80 degrees. Position eases
 * toward the orbit point while rotation snaps. Nothing moves unless both target and cam are set.
 */
using UnityEngine;

public class CameraControll : MonoBehaviour {

	 //The target for the camera to look at and sit behind.
	public Transform target;
	
	
	//Distance behind the target to sit.
	public float distance = 10.0f;
	
	
	public Transform cam;

	//Speed that the camera moves.
	public int cameraSpeed = 5;
	
	//Speeds for raising/lowering and rotating the camera.
	float xSpeed = 175;
	float ySpeed = 75;
	   
	//Y controlling info
	int yMinLimit=20;
	int yMaxLimit=80;
	public int minDistance = 5;
	
	//zoom in
	public int maxDistance = 20;
	float x=0.0f;
	float y=0.0f;
	
	
	// Use this for initialization
	void Start () {
		//Set x and y appropriately
		Vector3 angles = transform.eulerAngles;
		// Seeding from the current rotation keeps the first frame from jumping to angle zero.
		x = angles.y;
		y = angles.x;
		
		//Turn off rigidbody rotation
		if(GetComponent<Rigidbody>())
		{
       		// Stops physics from turning the camera against the rotation set each Update.
       		GetComponent<Rigidbody>().freezeRotation = true;
       	}
		
	}
	
	// Update is called once per frame
	void Update () {
		if(target && cam)
		{
			
			//zoom in and out
			distance -= Input.GetAxis("Mouse ScrollWheel") * distance;
			distance = Mathf.Clamp (distance, minDistance, maxDistance);
			
			if (Input.GetMouseButton(0))
			{
				x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
				// Outside Y-Axis Stuff
				y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
			}
			
			y= ClampAngle(y, yMinLimit, yMaxLimit);
			Quaternion rotation =Quaternion.Euler(y, x, 0);
			// Places the camera distance units behind target along the rotated back axis.
			Vector3 position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;

				//Normal camera
			transform.position = Vector3.Lerp(transform.position, position, cameraSpeed * Time.deltaTime);
			transform.rotation = rotation;
			
		}
	}
	
	static float ClampAngle(float angle, float min, float max)
		{
		// Wraps at most once and only beyond ±360, before clamping to min and max.
		if (angle < -360)
			angle += 360;
		if (angle > 360)
			angle -= 360;
			return Mathf.Clamp (angle, min, max);
		}

}
