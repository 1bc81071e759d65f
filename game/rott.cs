using UnityEngine;

/// <summary>
/// rott.
/// </summary>
public class rott : MonoBehaviour {

	/// <summary>
	/// The aq.
	/// </summary>
	float aq; 
	/// <summary>
	/// The aqx.
	/// </summary>
	float aqx , aqz ; 
	/// <summary>
	/// The raylar.
	/// </summary>
	public Transform[] Raylar ; 
	/// <summary>
	/// The locallar.
	/// </summary>
	Vector3[] Locallar; 
	/// <summary>
	/// The a.
	/// </summary>
	int a ; 


	// Use this for initialization
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		// Stores each ray's starting local rotation so Update can restore it every frame.
		Locallar = new Vector3[Raylar.Length];
		for(int q = 0 ; q < Raylar.Length ; q ++){
			Locallar[q] = Raylar[q].localEulerAngles ;
		}
	}
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () {
		for(a = 0 ; a < Raylar.Length ; a ++){
			Raylar[a].transform.localEulerAngles = Locallar[a] ;
			// After restoring the local pose, world X tilt is cleared so the ray stays level in
			// pitch while keeping yaw and roll.
			Raylar [a].transform.eulerAngles = new Vector3 (0, Raylar [a].transform.eulerAngles.y, Raylar [a].transform.eulerAngles.z);
		}

	}

}
