using UnityEngine;

public class carScript : MonoBehaviour {
    public WheelCollider wheelRR;
    public WheelCollider wheelRL;

    public int enginePower;
	bool go;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // One Space press latches go, and torque stays applied from then on.
        if(Input.GetKeyDown(KeyCode.Space))
        {
            go = true;
        }
        if (go)
        {
            // Only the two rear wheels are driven, at the same torque.
            wheelRR.motorTorque = enginePower;
            wheelRL.motorTorque = enginePower;

        }
	}
}
