using UnityEngine;

/// <summary>
/// sagdan.
/// </summary>
public class sagdan : MonoBehaviour {

	/// <summary>
	/// The bas.
	/// </summary>
	Vector3 bas;
	// Use this for initialization

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		// Remembers the resting spot, then moves a third of the screen width to the right.
		bas = transform.position;
		transform.position = new Vector3 (transform.position.x + Screen.width / 3, transform.position.y, transform.position.z);
	}
	
	// Update is called once per frame
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () {
		// Eases back to the resting spot, closing about 10 × deltaTime of the gap each frame.
		transform.position = Vector3.Lerp (transform.position, bas, Time.deltaTime * 10f);
	}
}
