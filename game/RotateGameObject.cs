using UnityEngine;

public class RotateGameObject : MonoBehaviour
{
	public float rot_speed_x;
	public float rot_speed_y;
	public float rot_speed_z;
	/// <summary>
	/// When true, only rot_speed_x is used, in degrees per second about the object's own up axis;
	/// rot_speed_y and rot_speed_z are ignored.
	/// </summary>
	public bool local = false; 

	void Start ()
	{
	
	}
	void FixedUpdate()
	{
		if (local) 
		{
			transform.RotateAroundLocal(Vector3.up, Time.fixedDeltaTime * rot_speed_x * Mathf.Deg2Rad);
		}else
		{
			// World mode treats the three speeds as degrees per second about the world axes,
			// stepped on the fixed timestep.
			transform.Rotate( Time.fixedDeltaTime * new Vector3(rot_speed_x, rot_speed_y, rot_speed_z), Space.World );
		}
	}
}
