using UnityEngine;

/// <summary>
/// The rider's input for one bike, written by keyboardControls (player or CPU) or by photonesle for
/// an online rival, and read by the bike, rider, sound and camera scripts.
/// </summary>
public class controlHub : MonoBehaviour
{
    public float Vertical;
    public float Horizontal;
    public float VerticalMassShift;
    public float HorizontalMassShift;
    public bool rearBrakeOn;
    public bool fullRestartBike;
    public bool restartBike;
    public bool reverse;
    public bool ESPMode;
}
