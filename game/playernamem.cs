using UnityEngine;

/// <summary>
/// playernamem.
/// </summary>
public class playernamem : MonoBehaviour {

	/// <summary>
	/// The te.
	/// </summary>
	public UnityEngine.UI.InputField Te ;
	// Use this for initialization
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		// A missing key yields an empty string, leaving the field blank.
		Te.text = PlayerPrefs.GetString("playerName");
	}
	
	// Update is called once per frame
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () {
	
	}

	/// <summary>
	/// Name this instance.
	/// </summary>
	public void Name(){
		// Stores whatever the field holds, empty included.
		PlayerPrefs.SetString("playerName",Te.text); 
	}
}
