/*
 * Shows a smoothed FPS value in this object's Text and, while the AutoGraphics preference is 1,
 * tunes the Quality preference: after seven seconds it raises Quality by one if average FPS
 * exceeds 30 (up to 4), otherwise lowers it, then reloads scene 0.
 */
using UnityEngine;
using UnityEngine.UI;


public class FPSDisplay : MonoBehaviour
{
    float deltaTime = 0.0f;
    public float ToplamFps = 0;
    public float ToplamZaman = 0;
    public Transform AutoGra;
    public bool once = true;

    void Start()
    {
        if (PlayerPrefs.GetInt("FPSCounterSil") == 1)
        {
            gameObject.SetActive(false);
        }
    }

    void Update()
    {
        // Moves deltaTime 10% toward each frame's time, so 0.02 with a 0.03 frame gives 0.021,
        // smoothing the shown value.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
        GetComponent<Text>().text = ((int)(1.0f / deltaTime)).ToString() + " FPS";
        ToplamZaman += Time.deltaTime;
        if (PlayerPrefs.GetInt("AutoGraphics") == 1)
        {
            AutoGra.gameObject.SetActive(true);
        }
        if (ToplamZaman > 1)
        {
            // Sums fps times frame time, so dividing by the seconds since the first one gives a
            // time-weighted average FPS.
            ToplamFps = (1.0f / deltaTime) * Time.deltaTime + ToplamFps;
            if (PlayerPrefs.GetInt("AutoGraphics") == 1 && once && ToplamZaman > 7)
            {
                if (ToplamFps / (ToplamZaman - 1) > 30)
                {
                    if (PlayerPrefs.GetInt("Quality") < 4)
                    {
                        PlayerPrefs.SetInt("Quality", PlayerPrefs.GetInt("Quality") + 1);
                        UnityEngine.SceneManagement.SceneManager.LoadScene(0);
                        once = false;
                    }
                    else
                    {
                        // Quality is already at the top, so auto tuning is turned off to stop
                        // further reloads.
                        PlayerPrefs.SetInt("AutoGraphics", 0);
                        UnityEngine.SceneManagement.SceneManager.LoadScene(0);
                        once = false;
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("Quality") != 0)
                    {
                        PlayerPrefs.SetInt("Quality", PlayerPrefs.GetInt("Quality") - 1);
                    }
                    PlayerPrefs.SetInt("AutoGraphics", 0);
                    UnityEngine.SceneManagement.SceneManager.LoadScene(0);
                    once = false;
                }
            }
        }
}
}
