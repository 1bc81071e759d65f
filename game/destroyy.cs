/*
 * On each enable, unless the object is named SkidMarks, waits 2.5 seconds and then reparents it
 * under Kapali; each re-enable starts another wait.
 */
using UnityEngine;
using System.Collections;

public class destroyy : MonoBehaviour
{

    public Transform Kapali;

    void OnEnable()
    {
        if (transform.name != "SkidMarks")
        {
            StartCoroutine(wait());
        }
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(2.5f);
        transform.parent = Kapali;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
