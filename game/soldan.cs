/*
 * Starts the object a third of the screen width to the left of where it was placed, then eases it
 * back each frame.
 */
using UnityEngine;


public class soldan : MonoBehaviour {
	Vector3 bas;
	void Start () {
		bas = transform.position;
		transform.position = new Vector3 (transform.position.x - Screen.width/3, transform.position.y, transform.position.z);
	}
	void Update () {
		transform.position = Vector3.Lerp (transform.position, bas, Time.deltaTime * 10);
	}
}
