/*
 * Clicking this collider calls ChooseMapFreeRide on the assigned Mennnuu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class free : MonoBehaviour {


    public Mennnuu Menuu;

    void OnMouseDown()
    {

        Menuu.ChooseMapFreeRide();

    }

}
