/*
 * Spins the first child of each child about its local Y axis at 10 degrees per second.
 */
using UnityEngine;

public class WindRoseDondur : MonoBehaviour {
	void Start () {
	
	}
	void Update () {
	    for(int i=0;i<transform.childCount;i++)
        {
            transform.GetChild(i).GetChild(0).localEulerAngles += new Vector3(0, Time.deltaTime*10, 0);
        }
	}
}
