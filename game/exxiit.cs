/*
 * Clicking this object's collider quits the application through Application.Quit.
 */
using UnityEngine;

public class exxiit : MonoBehaviour
{
    void OnMouseDown()
    {
        Application.Quit();
    }
}
