/*
 * Converts world positions to minimap-local 2D points centred on target. The axes are rebuilt each
 * frame from target's orientation, so the map turns with it. It also clamps points to its own rect
 * and gives marker rotations relative to target's yaw.
 */
using UnityEngine;

public class MiniMaps : MonoBehaviour {


    public Transform target;
    public float zoomlevel = 10f;
    Vector2 xAxis = Vector2.right;
    Vector2 yAxis = Vector2.up;



    public Vector2 transformPosition(Vector3 position)
    {
        Vector3 relativePosition = position - target.position;
        Vector2 minimapSpots = relativePosition.x * xAxis;
        minimapSpots += relativePosition.z * yAxis;
        // With target unrotated at the origin and zoomlevel 10, world (3,0,4) maps to (30,40).
        minimapSpots *= zoomlevel;
        return minimapSpots;

    }




    //keeps a minimap point inside the minimap's rect


    public Vector2 movementInside(Vector2 point)
    {
        Rect rect = GetComponent<RectTransform>().rect;
        // rect min and max are local to the pivot, matching the local positions Blips assigns.
        point = Vector2.Max(point, rect.min);
        point = Vector2.Min(point, rect.max);


        return point;
    }




    void LateUpdate()
    {

        xAxis = new Vector2(target.right.x, -target.right.z);
        yAxis = new Vector2(-target.forward.x, target.forward.z);

    }




    //rotation angles

    public Vector3 transformRotation(Vector3 rotation)
    {
        // Marker Z angle is target's yaw minus the tracked object's yaw, so an object facing the
        // same way as target gets 0.
        return new Vector3(0f, 0f, target.eulerAngles.y - rotation.y);

    }

}
