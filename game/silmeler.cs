using UnityEngine;
using System.Collections;

/// <summary>
/// silmeler.
/// </summary>
public class silmeler : MonoBehaviour {

	/// <summary>
	/// The k apali skidler.
	/// </summary>
	public Transform KapaliSkidler ; 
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
		// Holds the active children at 400 by moving the oldest, index 0, under KapaliSkidler.
		if(transform.childCount > 400) {
			while (transform.childCount > 400){
				transform.GetChild(0).parent = KapaliSkidler; 
			}
		}
	
	}

    /// <summary>
    /// Wait this instance.
    /// </summary>
    /// <returns>The wait.</returns>
    IEnumerator Waitte(){
        // Once a second has passed, moves this object under KapaliSkidler if it has any children.
        yield return new WaitForSeconds(1f);
        if (transform.childCount > 0)
        {
            transform.parent = KapaliSkidler;
        }
    }
}
