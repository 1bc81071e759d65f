using UnityEngine;

public class breakTorq : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
    }
	
    // Update is called once per frame
    void Update () {
	
    }
    void OnJointBreak(float breakForce) {
        

        Debug.Log("A joint has just been broken!, force: " + breakForce);
    }
   
}
