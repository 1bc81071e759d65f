/*
 * Counts the bike passing this checkpoint. Start resets CheckEklenecek to 0, and the first
 * qualifying trigger increments it, remembers the bike and plays the sound.
 */
using System;
using UnityEngine;

public class checkPointt : MonoBehaviour {

    public Transform BizimMot;

    // Use this for initialization
    void Start () {
	PlayerPrefs.SetInt("CheckEklenecek",0);
    }
	
    void OnTriggerEnter (Collider col){

	try
	{
	    // BizimMot stays set afterwards, so each checkpoint counts once; the catch absorbs
	    // colliders that lack a parent or grandparent.
	    if (col.transform.name == "Cube (1)" && col.transform.parent.parent.name == "rigid_bike" && BizimMot == null)
	    {
		PlayerPrefs.SetInt("CheckEklenecek", PlayerPrefs.GetInt("CheckEklenecek") + 1);
		BizimMot = col.transform.parent.parent;

		this.GetComponent<AudioSource>().Play();

	    }
	}
	catch (Exception)
	{
	}
    }
}
