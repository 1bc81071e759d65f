/*
 * Moves the object back and forth between basla and bitir at 200 units per second, with İleri
 * choosing the current target.
 */
using UnityEngine;

public class ilerigeri : MonoBehaviour
{
    public Transform basla;
    public Transform bitir;
    public bool İleri;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {





        if (İleri)
        {
            transform.position = Vector3.MoveTowards(
                           transform.position,
                           basla.transform.position,
                           200 * Time.deltaTime
                           );
            // Arrival at basla counts within 0.2 units, so the direction flips just before the
            // object reaches it.
            if (Vector3.Distance(transform.position, basla.transform.position) < 0.2f)
            {
                İleri = false;
            }
        }
        else
        {
            transform.position = Vector3.MoveTowards(
                          transform.position,
                          bitir.transform.position,
                          200 * Time.deltaTime
                          );
            // Equality is enough here because MoveTowards lands exactly on the target once the
            // remaining distance is within one step.
            if (transform.position == bitir.transform.position)
            {
                İleri = true;
            }
        }

    }
}
