// Stand-in for the Control Freak touch-input plug-in: CFInput answers from the engine's Input, and
// nothing while the scene's TouchController is disabled; the controller holds named zones and draws
// each zone whose GUI is on as a box with its name. Written from the game's calls to it.
using System.Collections.Generic;
using UnityEngine;

public static class CFInput
{
    static bool Live { get { return TouchController.current == null || TouchController.current.enabled; } }

    public static float GetAxis(string axisName) { return Live ? Input.GetAxis(axisName) : 0f; }

    public static bool GetButton(string buttonName) { return Live && Input.GetButton(buttonName); }
}

public class TouchableControl
{
    public string name;
    public Rect rect;
    public bool guiOn = true;

    public void DisableGUI() { guiOn = false; }
    public void EnableGUI() { guiOn = true; }
}

public class TouchController : MonoBehaviour
{
    public static TouchController current;
    public List<TouchableControl> zones = new List<TouchableControl>();

    void Awake() { current = this; }

    public TouchableControl GetZone(string name)
    {
        foreach (TouchableControl zone in zones)
            if (zone.name == name) return zone;
        return null;
    }

    void OnGUI()
    {
        foreach (TouchableControl zone in zones)
            if (zone.guiOn) GUI.Box(zone.rect, zone.name);
    }
}
