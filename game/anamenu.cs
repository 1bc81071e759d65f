/*
 * Cik leaves the Photon session, loads scene 0 and adds one to the stored OyunHakki count.
 */
using UnityEngine;

public class anamenu : Photon.MonoBehaviour
{
    public void Cik()
    {
        PhotonNetwork.Disconnect();
        Application.LoadLevel(0);
         PlayerPrefs.SetInt("OyunHakki", PlayerPrefs.GetInt("OyunHakki") + 1);
    }
}
