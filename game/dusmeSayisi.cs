/*
 * Drives the in-race HUD and power-ups. Every LateUpdate it shows the DusmeHakki, Nitro, Slow and
 * OyunHakki counters from PlayerPrefs. Its public methods pause and resume, return to the menu,
 * refill DusmeHakki for a Kristal or a rewarded Heyzap video, and arm slow motion or nitro. The
 * arming methods only set flags. Update then eases Time.timeScale, runs three-second timers,
 * drains the SlowArka and NitroArka fill images, and restores the saved EngineTorque when nitro
 * ends.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Heyzap;

public class dusmeSayisi : MonoBehaviour {
    public Transform Teklif;
    public Text NitroText, SlowText, CanHakki;
    public Transform PausePanel;
    /// <summary>
    /// Set by Pause and cleared by Resume; while true, Update stops changing Time.timeScale and the
    /// slow-motion timer.
    /// </summary>
    bool pause;
    bool SlowMo;
    /// <summary>
    /// Seconds of slow motion elapsed, measured in scaled time; reset to 0 once it passes 3.
    /// </summary>
    float Timme;
    /// <summary>
    /// Time.timeScale captured by Pause; Resume restores it only if slow motion is still active.
    /// </summary>
    float SonTimeScale;
    public Transform SlowArka;
    public Transform Motorlar;
    float NitroTime;
    bool NitroBasla;
    /// <summary>
    /// EngineTorque saved before nitro's +800 boost, so Update can put it back exactly.
    /// </summary>
    float nitroEskiTorque;
    public Transform NitroArka;


    // Use this for initialization
    void Start () {

	Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
	// Fetching at start lets an incentivized ad load before HeyzapTeklif checks IsAvailable.
	HZIncentivizedAd.Fetch();
    }
	
    // Update is called once per frame
    void LateUpdate () {
	// With no DusmeHakki left, the parent's first child is hidden; this method never reactivates
	// it.
	if (PlayerPrefs.GetInt("DusmeHakki") <= 0) {
	    transform.parent.GetChild(0).gameObject.SetActive(false);

	}

	GetComponent<Text>().text = PlayerPrefs.GetInt("DusmeHakki").ToString();
	NitroText.text = PlayerPrefs.GetInt("Nitro").ToString() + "x";
	SlowText.text = PlayerPrefs.GetInt("Slow").ToString() + "x";
	CanHakki.text = PlayerPrefs.GetInt("OyunHakki").ToString() + "x";
	// A value of exactly 999 hides this counter and the parent's background image instead of
	// showing the number.
	if (PlayerPrefs.GetInt("DusmeHakki") == 999){
	    GetComponent<Text>().enabled = false;
	    transform.parent.GetComponent<Image>().enabled = false;
	}
    }

    /// <summary>
    /// Spends one Kristal to refill DusmeHakki by difficulty and hide the Teklif panel; with no
    /// Kristal, nothing happens. The 0.75 time scale set here is eased back toward 1 by Update.
    /// </summary>
    public void CountinueKristal()
    {
        if (PlayerPrefs.GetInt("Kristal") > 0)
        {
            PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - 1);
            Time.timeScale = 0.75f;
            // Diffu 0, 1 and 2 refill to 5, 10 and 15; any other value leaves DusmeHakki
            // unchanged, though the Kristal is still spent.
            if (PlayerPrefs.GetInt("Diffu") == 0)
            {
                PlayerPrefs.SetInt("DusmeHakki", 5);

            }
            if (PlayerPrefs.GetInt("Diffu") == 1)
            {
                PlayerPrefs.SetInt("DusmeHakki", 10);
            }
            if (PlayerPrefs.GetInt("Diffu") == 2)
            {

                PlayerPrefs.SetInt("DusmeHakki", 15);

            }
            Teklif.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Shows a rewarded video if one is loaded and registers the listener that grants the reward;
    /// the refill happens only when the listener later reports a complete view, never from this
    /// call itself.
    /// </summary>
    public void HeyzapTeklif()
    {

        if (HZIncentivizedAd.IsAvailable())
        {
            Heyzap.HZIncentivizedAd.Show();
        }


        // Uses the same difficulty mapping as CountinueKristal (5, 10 or 15) without spending
        // Kristal; an incomplete view grants nothing and leaves Teklif visible.
        HZIncentivizedAd.AdDisplayListener listener = delegate (string adState, string adTag)
        {
            if (adState.Equals("incentivized_result_complete"))
            {
                // The user has watched the entire video and should be given a reward.
                if (PlayerPrefs.GetInt("Diffu") == 0)
                {
                    PlayerPrefs.SetInt("DusmeHakki", 5);

                }
                if (PlayerPrefs.GetInt("Diffu") == 1)
                {
                    PlayerPrefs.SetInt("DusmeHakki", 10);
                }
                if (PlayerPrefs.GetInt("Diffu") == 2)
                {

                    PlayerPrefs.SetInt("DusmeHakki", 15);

                }
                Time.timeScale = 0.75f;

                Teklif.gameObject.SetActive(false);
            }
            if (adState.Equals("incentivized_result_incomplete"))
            {
                // The user did not watch the entire video and should not be given a reward.
            }


        };
        HZIncentivizedAd.SetDisplayListener(listener);
    }

    public void Pause()
    {
        PausePanel.gameObject.SetActive(true);
        // Records the current time scale before time stops, so Resume can return to a slowed
        // scale.
        SonTimeScale = Time.timeScale;
        // When Multi is 1, only the panel and the pause flag change and time keeps running.
        if (PlayerPrefs.GetInt("Multi") != 1)
        {

            Time.timeScale = 0f;

        }
        pause = true;
    }
    public void Resume()
    {
        PausePanel.gameObject.SetActive(false);
        // Outside slow motion the scale jumps straight to 1. During it, the scale saved by Pause
        // is restored, for example 0.6 if Pause came mid-ease toward 0.4.
        if (!SlowMo)
        {
            Time.timeScale = 1;
        }

        else
        {
            Time.timeScale = SonTimeScale;
        }

        pause = false;
    }
    public void MainMenu()
    {
        if (PlayerPrefs.GetInt("Multi") == 1)
        {
            PhotonNetwork.Disconnect();
        }
        // Time.timeScale is global and survives scene loads, so it is reset to 1 here; otherwise a
        // pause or slow motion would carry into the menu.
        Time.timeScale = 1f;

        if (Application.loadedLevel == 2)
        {
            PlayerPrefs.SetInt("Tutorial", 1);
        }
        SceneManager.LoadScene(0);
    }

    public void SlowMotions()
    {
        // Only arms slow motion; Update carries it out. It is refused while already active or with
        // no Slow left, and scene index 2 does not spend a charge.
        if (!SlowMo && PlayerPrefs.GetInt("Slow") > 0)
        {

            if (Application.loadedLevel != 2)
            {
                PlayerPrefs.SetInt("Slow", PlayerPrefs.GetInt("Slow") - 1);
            }
            SlowMo = true;


        }
    }
    public void Nitro()
    {

        // Refused while a boost runs, so the saved torque is never an already boosted value; scene
        // index 2 does not spend a charge.
        if (!NitroBasla && PlayerPrefs.GetInt("Nitro") > 0)
        {
            if (Application.loadedLevel != 2)
            {
                PlayerPrefs.SetInt("Nitro", PlayerPrefs.GetInt("Nitro") - 1);
            }

            NitroBasla = true;
            nitroEskiTorque = Motorlar.GetChild(0).GetComponent<pro_bike5_CSharp>().EngineTorque;
            Motorlar.GetChild(0).GetComponent<pro_bike5_CSharp>().EngineTorque += 800f;

        }
    }

    /// <summary>
    /// Runs both power-up timers on Time.deltaTime, which is scaled, so at the 0.4 slow-motion
    /// scale the three-second limit lasts about 7.5 real seconds.
    /// </summary>
    public void Update()
    {


        if (SlowMo && !pause)
        {
            // Eases toward 0.4 by five times the frame delta, so each frame closes that fraction
            // of the remaining gap instead of jumping.
            Time.timeScale = Mathf.Lerp(
            Time.timeScale,
            0.4f,
            Time.deltaTime * 5
            );
            Timme += Time.deltaTime;
            // The bar drains linearly: after 1.5 seconds, fillAmount is 1 - 1.5/3 = 0.5.
            SlowArka.GetComponent<Image>().fillAmount = 1 - (Timme / 3);
            if (Timme > 3)
            {
                Timme = 0f;
                SlowMo = false;
                SlowArka.GetComponent<Image>().fillAmount = 0f;
            }
        }
        else
        {
            if (!pause)
            {
                // Unpaused and out of slow motion, the scale drifts back toward 1; this also
                // undoes the 0.75 set by the continue methods.
                Time.timeScale = Mathf.Lerp(
                    Time.timeScale,
                    1f,
                    Time.deltaTime
                    );
            }
        }
        if (NitroBasla)
        {
            NitroTime += Time.deltaTime;
            NitroArka.GetComponent<Image>().fillAmount = 1 - (NitroTime / 3);
            if (NitroTime > 3)
            {
                NitroBasla = false;
                // Restores the torque saved in Nitro; for example, an engine at 1200 boosted to
                // 2000 returns to 1200.
                Motorlar.GetChild(0).GetComponent<pro_bike5_CSharp>().EngineTorque = nitroEskiTorque;
                NitroArka.GetComponent<Image>().fillAmount = 0f;
                NitroTime = 0;
            }
        }
        else
        {

        }


    }
}
