/*
 * Drives wheel effects from ground contact. While the WheelCollider is grounded and spinning above
 * 2 rpm, the audio and every listed particle system play; otherwise they stop. For a player wheel,
 * that grounded state also sets camurAt. A self-restarting coroutine checks camurAt every 1 to 2
 * seconds and switches on random splash images.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;


public class IsGround : MonoBehaviour {


    public ParticleSystem[] pariler;

    public Transform camurlar;
    public Transform karlar;
    public Transform AnaMotor;
    bool camurAt;

    public bool CPU;

    void Start()
    {
        if (!CPU)
        {
            StartCoroutine(wait());
            // Levels 3 to 5 send splashes to the karlar set; in any other scene except index 0,
            // karlar is hidden.
            if (PlayerPrefs.GetInt("Level") == 3 || PlayerPrefs.GetInt("Level") == 4 || PlayerPrefs.GetInt("Level") == 5)
            {
                camurlar = karlar;
            }
            else if (Application.loadedLevel != 0)
            {
                karlar.gameObject.SetActive(false);
            }
        }
        
    }


    IEnumerator wait()
    {
        yield return new WaitForSeconds(Random.Range(1f,2f));
        if (camurAt)
        {
            // The float bound is re-rolled on each pass, so with bikeSpeed 200 it lies between 1
            // and 5 and the count varies; the same child may be picked twice.
            for (int i = 0; i < Random.Range(1f,3f+(AnaMotor.GetComponent<pro_bike5_CSharp>().bikeSpeed/100f)); i++)
            {
                 Transform camur = camurlar.GetChild(Random.Range(0, camurlar.childCount));
                 camur.GetComponent<Image>().gameObject.SetActive(true);
                 camur.GetComponent<Image>().color = Color.white;
            }
        }
        // Restarting itself keeps the check running for the object's lifetime.
        StartCoroutine(wait());
    }

    void LateUpdate () {
	
        if (GetComponent<WheelCollider>().isGrounded && GetComponent<WheelCollider>().rpm > 2)
        {

            if (!GetComponent<AudioSource>().isPlaying)
            {
                GetComponent<AudioSource>().Play();
            }

            for (int i = 0; i < pariler.Length; i++)
            {
                if (!pariler[i].GetComponent<ParticleSystem>().isPlaying)
                {
                    pariler[i].GetComponent<ParticleSystem>().Play();
                }
            }
            if (!CPU)
            {
                camurAt = true;
            }
         

        }
        else
        {
             GetComponent<AudioSource>().Stop();
            for (int i = 0; i < pariler.Length; i++)
            {
                 pariler[i].GetComponent<ParticleSystem>().Stop();
            }
            camurAt = false;
        }
	}
}
