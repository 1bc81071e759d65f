/*
 * Crowd members that cheer near the player's motor. The Quality preference hides the whole crowd
 * at 0 or 1 and leaves it as placed at 2. At 3 or above it activates every child with its
 * Animation and starts Degis, which keeps restarting itself.
 */
using UnityEngine;
using System.Collections;

public class Seyirci : MonoBehaviour
{
    int ege;
    public Transform Motor;

    void Start()
    {
        if (PlayerPrefs.GetInt("Quality") == 0)
        {
            gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Quality") == 1)
        {
            gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetInt("Quality") >= 3)
        {
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.SetActive(true);
                transform.GetChild(i).GetComponent<Animation>().enabled = true;
            }
            StartCoroutine(Degis());
        }

        
    }

    IEnumerator Degis()
    {
        yield return new WaitForSeconds(Random.Range(0.3f, 1));

        for (int i = 0; i < transform.childCount; i++)
        {
            // Only children within 30 units of Motor's first child are considered, and a clip that
            // is already playing is not interrupted; Random.Range(0, 3) yields 0, 1 or 2, one for
            // each celebration clip.
            if (Vector3.Distance(transform.GetChild(i).position, Motor.GetChild(0).position) < 30)
            {
                if (!transform.GetChild(i).GetComponent<Animation>().isPlaying)
                {
                    ege = Random.Range(0, 3);
                    if (ege == 0)
                    {
                        transform.GetChild(i).GetComponent<Animation>().Play("celebration");
                    }
                    if (ege == 1)
                    {
                        transform.GetChild(i).GetComponent<Animation>().Play("celebration2");
                    }
                    if (ege == 2)
                    {
                        transform.GetChild(i).GetComponent<Animation>().Play("celebration3");
                    }
                }
               
            }
        }

        // A fresh copy of Degis is started, so the check repeats every 0.3 to 1 seconds for as
        // long as this object stays active.
        StartCoroutine(Degis());
    }

    // Update is called once per frame
    void Update()
    {

    }
}
