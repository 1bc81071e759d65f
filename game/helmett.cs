/*
 * On click, calls ClothessKapat and then Clothess on Men, then Helmet on ma.
 */
using UnityEngine;

public class helmett : MonoBehaviour
{


    public Mennnuu Men;
    public matt ma;

    void OnMouseDown()
    {
        Men.ClothessKapat();
        Men.Clothess();
        ma.Helmet();
    }

}
