/*
 * Handles a level lock. Start hides the lock's parent when the key "level" plus the number is 1. A
 * click spends Coins, without spending stars, and sets that key to 1, or opens the market when
 * money or stars fall short.
 */
using UnityEngine;

public class LevelAc : MonoBehaviour {

    public int Coins;
    public int level;
    public int star;
    public Mennnuu menu;
    void Start () {
        if (PlayerPrefs.GetInt("level" + level.ToString()) == 1)
        {
            transform.parent.gameObject.SetActive(false);
        }
	}
	
	void OnMouseDown () {
	
        if (PlayerPrefs.GetInt("Money") >= Coins && PlayerPrefs.GetInt("Mystar") >= star)
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - Coins);
            transform.parent.gameObject.SetActive(false);
            PlayerPrefs.SetInt("level" + level.ToString(), 1);
        }
        else
        {
            menu.Markett();
        }
            
    }
}
