/*
 * Clicking this collider calls ChooseMapKapat on the assigned Mennnuu.
 */
using UnityEngine;

public class choseGappa : MonoBehaviour {

    public Mennnuu Menuu;

    void OnMouseDown(){
	Menuu.ChooseMapKapat();
    }
}
