/*
 * Grants in-game rewards for watching rewarded Heyzap video ads, and stores them in PlayerPrefs.
 * Start initialises the SDK and fetches an ad. Each public reward method shows an ad when one is
 * available. It then registers a display listener whose completion branch adds a fixed amount to
 * one PlayerPrefs counter. The methods differ only in the key and amount they credit, and each
 * registers its listener whether or not an ad was shown.
 */
using UnityEngine;
using Heyzap;
using UnityEngine.UI;


public class Heyzapp : MonoBehaviour {
 
    /// <summary>
    /// Iterated only inside the OyunIciOyunHakki completion handler.
    /// </summary>
    public keyboardControls[] Keyboardd;

    void Start()
    {
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        // Preloads an ad so that a reward method's IsAvailable check can find one ready.
        HZIncentivizedAd.Fetch();
    }

    void Update()
    {
      
    }

    public void Money()
    {
        if (HZIncentivizedAd.IsAvailable())
        {
                HZIncentivizedAd.Show();
        }
        // The callback reads the balance at completion time, so a stored 1200 becomes 1700, and a
        // missing key reads as 0 and becomes 500.
        HZIncentivizedAd.AdDisplayListener listener = delegate (string adState, string adTag)
            {
                // Only the complete state credits the reward; any other state, including
                // incomplete, leaves PlayerPrefs unchanged.
                if (adState.Equals("incentivized_result_complete"))
                {
                    PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 500);
                }


                if (adState.Equals("incentivized_result_incomplete"))
                {

                }
            };
        HZIncentivizedAd.SetDisplayListener(listener);

    }

    public void Kris()
    {
        if (HZIncentivizedAd.IsAvailable())
        {

            HZIncentivizedAd.Show();

        }
        HZIncentivizedAd.AdDisplayListener listener = delegate (string adState, string adTag)
        {
            if (adState.Equals("incentivized_result_complete"))
            {
                // Adds a single Kristal per completed ad, unlike the other methods.
                PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") + 1);
            }


            if (adState.Equals("incentivized_result_incomplete"))
            {

            }
        };
        HZIncentivizedAd.SetDisplayListener(listener);
    }

    /// <summary>
    /// Credits the same OyunHakki key and amount as OyunIciOyunHakki.
    /// </summary>
    public void OyunHakki()
    {
        if (HZIncentivizedAd.IsAvailable())
        {

            HZIncentivizedAd.Show();

        }
        HZIncentivizedAd.AdDisplayListener listener = delegate (string adState, string adTag)
        {
            if (adState.Equals("incentivized_result_complete"))
            {
                PlayerPrefs.SetInt("OyunHakki", PlayerPrefs.GetInt("OyunHakki") + 3);
            }


            if (adState.Equals("incentivized_result_incomplete"))
            {

            }
        };
        HZIncentivizedAd.SetDisplayListener(listener);
    }

    public void Nitro()
    {
        if (HZIncentivizedAd.IsAvailable())
        {

            HZIncentivizedAd.Show();

        }
        HZIncentivizedAd.AdDisplayListener listener = delegate (string adState, string adTag)
        {
            if (adState.Equals("incentivized_result_complete"))
            {
                // Nitro here and Slow below each gain 3 per completed ad.
                PlayerPrefs.SetInt("Nitro", PlayerPrefs.GetInt("Nitro") + 3);
            }


            if (adState.Equals("incentivized_result_incomplete"))
            {

            }
        };
        HZIncentivizedAd.SetDisplayListener(listener);
    }

    public void slowMotion()
    {
        if (HZIncentivizedAd.IsAvailable())
        {

            HZIncentivizedAd.Show();

        }
        HZIncentivizedAd.AdDisplayListener listener = delegate (string adState, string adTag)
        {
            if (adState.Equals("incentivized_result_complete"))
            {
                PlayerPrefs.SetInt("Slow", PlayerPrefs.GetInt("Slow") + 3);
            }


            if (adState.Equals("incentivized_result_incomplete"))
            {

            }
        };
        HZIncentivizedAd.SetDisplayListener(listener);
    }

    public void OyunIciOyunHakki()
    {
        if (HZIncentivizedAd.IsAvailable())
        {

            HZIncentivizedAd.Show();

        }
        HZIncentivizedAd.AdDisplayListener listener = delegate (string adState, string adTag)
        {
            if (adState.Equals("incentivized_result_complete"))
            {
                PlayerPrefs.SetInt("OyunHakki", PlayerPrefs.GetInt("OyunHakki") + 3);
                for (int i = 0; i < Keyboardd.Length; i++)
                {
                    try
                    {
                    }
                    catch (System.Exception)
                    {
                    }

                }
            }


            if (adState.Equals("incentivized_result_incomplete"))
            {

            }
        };
        HZIncentivizedAd.SetDisplayListener(listener);
    }



}
