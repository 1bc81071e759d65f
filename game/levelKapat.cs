/*
 * On click, clears Ekranagetir on each Kapatlar's loadLevell so it lerps back to its start pose.
 * It then shows each Meshler object and its parent's first child again and hides this object,
 * undoing loadLevell's first-click step.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class levelKapat : MonoBehaviour {
    public Transform[] Kapatlar;
    public Transform[] Meshler;

    void OnMouseDown()
    {

        for (int i = 0; i < Kapatlar.Length; i++)
        {
            Kapatlar[i].GetComponent<loadLevell>().Ekranagetir = false;
        }
        for (int i = 0; i < Meshler.Length; i++)
        {
            Meshler[i].gameObject.SetActive(true);
            Meshler[i].transform.parent.GetChild(0).gameObject.SetActive(true);
        }
        gameObject.SetActive(false);
    }



}
