/*
 * On click, calls ClothessKapat and then Clothess on Men, then Dress on ma.
 */
using UnityEngine;

public class dress : MonoBehaviour {


    public Mennnuu Men;
    public matt ma;
    
    void OnMouseDown(){
	Men.ClothessKapat();
	Men.Clothess();
	ma.Dress();
    }
 
}
