/*
 * Positions a UI marker from the Motor's travel since Start, inverted and scaled by a and b.
 */
using UnityEngine;

public class haraketMap : MonoBehaviour
{

    public Vector3 startPos;


    public Transform Motor;

    public float a;
    public float b;

    void Start()
    {
        startPos = Motor.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // For example, Motor moving +10 in X with a = 2 gives anchored x = -20.
        transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(((startPos.x - Motor.transform.position.x) * a), (startPos.z - Motor.transform.position.z) * b);

    }
}
