using UnityEngine;

/// <summary>
/// Holds a joystick reference only; its per-frame update does nothing.
/// </summary>
public class Test : MonoBehaviour {

    public UIJoystick joystick;

    // Update is called once per frame
    void Update () {
    }
}
