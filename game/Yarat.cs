/*
 * On start, spawns the networked "phot" prefab at Pos's position and rotation through Photon, in
 * group 0.
 */
using UnityEngine;

public class Yarat : Photon.MonoBehaviour
{
    public Transform Pos;
	void Start ()
    {
        PhotonNetwork.Instantiate("phot", Pos.transform.position, Pos.transform.rotation, 0);


    }
	
	void Update ()
    {
	
	}

}
