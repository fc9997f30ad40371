/*
 * Stretches a laser line along this object's forward direction, setting the line's second point to
 * the distance of the first raycast hit each frame.
 */
using UnityEngine;

public class RocktLineRenderer : MonoBehaviour
{
    public LineRenderer laserRender;

    // Use this for initialization

    void Start()
    {
        laserRender = gameObject.GetComponent<LineRenderer>();
    }

    // Update is called once per frame

    void Update()
    {
        RaycastHit shot;
        if (Physics.Raycast(transform.position, transform.forward, out shot))
        {
            if (shot.collider)
            {
                laserRender.SetPosition(1, new Vector3(0f, 0f, shot.distance));
            }
        }
        else
        {
            laserRender.SetPosition(1, new Vector3(0f, 0f, 5000f));
        }
    }
}
