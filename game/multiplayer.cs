/*
 * Unity calls OnMouseDown when this object's collider is clicked, which calls Menuu.Multii.
 */
using UnityEngine;
using UnityEngine.UI;

public  class multiplayer : MonoBehaviour {

	/// <summary>
	/// Must be set before a click, or OnMouseDown throws NullReferenceException.
	/// </summary>
	public Mennnuu Menuu;
	void OnMouseDown() {
				Menuu.Multii ();
		}

}
