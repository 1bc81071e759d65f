/*
 * Each frame, raises the hinge's upper limit by one degree starting from -17, keeps the lower
 * limit at -17 and turns the motor off.
 */
using UnityEngine;
using System.Collections;

public class Hingee : MonoBehaviour {

	private float limDeg = -17;

	void Start () {
       
    }

	IEnumerator Wait(){
		yield return new WaitForSeconds (1);
		GetComponent<HingeJoint> ().useSpring = true;
	}

	void Update () {

		JointLimits limits = GetComponent<HingeJoint>().limits;
		limits.min = -17;
		// After 20 frames the upper limit reaches 3.
		limDeg = limDeg + 1;
		limits.max = limDeg;
		GetComponent<HingeJoint>().limits= limits;

		GetComponent<HingeJoint>().useMotor = false;
    }
}
