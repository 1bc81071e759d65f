/*
 * Each frame, positions this object on a flat map from BizimMotor's ground offset relative to
 * StartRef.
 */
using UnityEngine;

public class MapPos : MonoBehaviour
{
	public Vector3 startpos;
	public Transform BizimMotor;
	public Transform StartRef;
	public float x;
	public float y;
	void Start()
	{
	}
	void LateUpdate ()
	{
		// World X offset, scaled by y, moves local X; world Z offset, scaled by x, moves local Y.
		transform.localPosition = startpos- new Vector3((StartRef.position.x-BizimMotor.position.x)*y,(StartRef.position.z-BizimMotor.position.z)*x,0);
	}
}
