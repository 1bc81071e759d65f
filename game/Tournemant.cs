/*
 * Clicking this object's collider calls tournement on the assigned networkManager.
 */
using UnityEngine;

public class Tournemant : MonoBehaviour
{
    public networkManager net;

    void OnMouseDown()
    {
        net.tournement();
    }
}
