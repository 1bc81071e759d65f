/*
 * Holds only an inspector-assigned Camswitcher transform; it has no behavior.
 */
using UnityEngine;

public class cameraGec : MonoBehaviour {

    public Transform Camswitcher;
}
