/*
 * Rocks the object about its Z axis in bursts: the two coroutines hand basla back and forth every
 * 0.3 to 0.8 seconds, and LateUpdate swings Z between about +20 and -20 degrees while basla is
 * true and eases the rotation back to identity while it is false.
 */
using UnityEngine;
using System.Collections;

public class Rotta : MonoBehaviour
{
    public bool basla;
    float ekle;
    public bool once= true;

	void Start()
	{
        StartCoroutine(wait());
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(Random.Range(0.3f, 0.8f));
        basla = true;
        StartCoroutine(waitKapat());
    }
    IEnumerator waitKapat()
    {
        yield return new WaitForSeconds(Random.Range(0.3f, 0.8f));
        basla = false;
        StartCoroutine(wait());
    }

    void LateUpdate()
    {
        if (basla)
        {
            if (once)
            {
                // ekle keeps growing and is added to Z each frame, so the swing speeds up: at 60
                // fps it adds about 0.083 degrees on the first frame and 0.167 on the second.
                ekle += Time.deltaTime * 5;
                transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z + ekle);
                // eulerAngles.z reads back in 0 to 360, so 20 < z < 180 means Z has passed +20;
                // the direction flips and ekle restarts at zero.
                if (transform.eulerAngles.z > 20)
                {
                    if (transform.eulerAngles.z < 180)
                    {
                        once = false;
                        ekle = 0;
                    }

                }
            }
            else
            {
                ekle -= Time.deltaTime * 5;
                transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z + ekle);
                // Going down, Z wraps past 0 to near 360, so 25 < z < 340 catches it once it
                // passes -20 degrees.
                if (transform.eulerAngles.z < 340)
                {
                    if (transform.eulerAngles.z > 25)
                    {
                        once = true;
                        ekle = 0;
                    }

                }
            }
            
        }
        else
        {
            // While paused, the rotation eases back towards zero the short way.
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.identity, Time.deltaTime * 10);
        }
    }
}
