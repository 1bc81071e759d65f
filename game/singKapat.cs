using UnityEngine;

/// <summary>
/// sing kapat.
/// </summary>
public class singKapat : MonoBehaviour {
	
	/// <summary>
	/// The menuu.
	/// </summary>
	public Mennnuu Menuu ;
	
	/// <summary>
	/// Raises the mouse down event.
	/// </summary>
	void OnMouseDown(){
		// Needs a collider on this object for clicks to register.
		Menuu.SingKapat();
	}
}
