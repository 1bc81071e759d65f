/*
 * Clicking this collider calls Garagee on the assigned Mennnuu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class garage : MonoBehaviour {


    public Mennnuu Menuu;

    void OnMouseDown()
    {
        
            Menuu.Garagee();
        
    }

}
