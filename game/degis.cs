/*
 * Every 0.3 seconds moves the object to a random noktlar point; each wait starts the next one, so
 * this never stops.
 */
using UnityEngine;
using System.Collections;

public class degis : MonoBehaviour
{
    public Transform[] noktlar;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(wait());
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.3f);
        // The integer Random.Range excludes its maximum, so indices span 0 to Length - 1.
        transform.position = noktlar[Random.Range(0, noktlar.Length)].position;
        StartCoroutine(wait());
    }
}
