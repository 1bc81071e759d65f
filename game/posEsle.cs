using UnityEngine;

/// <summary>
/// pos esle.
/// </summary>
public class posEsle : MonoBehaviour {

	/// <summary>
	/// The bike.
	/// </summary>
	public Transform Bike ; 
	/// <summary>
	/// The main cam.
	/// </summary>
	public Transform MainCam ;
	/// <summary>
	/// The sta.
	/// </summary>
	public Startt sta ; 
    /// <summary>
    /// The once.
    /// </summary>
    bool once = true;

	// Use this for initialization
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
	
	}
	
	// Update is called once per frame
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () {
		// Keeps this 5 units above and 10 units ahead of the followed target each frame.
		transform.position = new Vector3(Bike.transform.position.x , Bike.transform.position.y + 5 , Bike.transform.position.z ) + Bike.transform.forward  * 10; 
		// Runs once when the race starts, switching the followed target from the bike to MainCam.
		if(sta.basla&&once){
			once = false ; 
			Bike = MainCam ; 
		}

       
	}

}
