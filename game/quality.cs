using UnityEngine;

/// <summary>
/// quality.
/// </summary>
public class quality : MonoBehaviour {

	// Use this for initialization
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		// Hides this object when the Quality setting is below 3, a missing key counting as 0.
		if(PlayerPrefs.GetInt("Quality")<3)
			this.gameObject.SetActive(false);
	}
}
