/*
 * Clicking this collider calls Markett on the assigned Mennnuu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class market : MonoBehaviour
{


    public Mennnuu Menuu;

    void OnMouseDown()
    {

        Menuu.Markett();

    }

}
