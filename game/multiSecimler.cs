using UnityEngine;

/// <summary>
/// multi secimler.
/// </summary>
public class multiSecimler : MonoBehaviour {

	/// <summary>
	/// The canvas.
	/// </summary>
	public Transform Canvas ;
	/// <summary>
	/// The basla.
	/// </summary>
	public Transform Basla ; 
	/// <summary>
	/// The kazandin.
	/// </summary>
	public Transform  Kazandin ;
	/// <summary>
	/// The kaybettin.
	/// </summary>
	public Transform Kaybettin;
	/// <summary>
	/// The biz.
	/// </summary>
	public Transform biz; 
	/// <summary>
	/// The vs.
	/// </summary>
	public Transform Vs ; 
	/// <summary>
	/// The siz.
	/// </summary>
	public Transform siz ;
	/// <summary>
	/// My motor.
	/// </summary>
	public Transform MyMotor ; 
	/// <summary>
	/// The motorlar.
	/// </summary>
	public Transform Motorlar;
	/// <summary>
	/// The photlar.
	/// </summary>
	public Transform Photlar;
	// Use this for initialization
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		// The versus labels are shown only in multiplayer; otherwise their scene state is left
		// alone.
		if (PlayerPrefs.GetInt ( "Multi") == 1) {
			biz.gameObject.SetActive(true); 
			Vs.gameObject.SetActive(true); 
			siz.gameObject.SetActive(true);
			
		}
		
	}
	
	// Update is called once per frame
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () {

	}



}
