using UnityEngine;

/// <summary>
/// quich match.
/// </summary>
public class quichMatch : MonoBehaviour {

	/// <summary>
	/// The net.
	/// </summary>
	public networkManager net ; 

	/// <summary>
	/// Raises the mouse down event.
	/// </summary>
	void OnMouseDown(){
		// Needs a collider on this object for clicks to register.
		net.quickRace () ;
	}
}
