using UnityEngine;

public class collor : MonoBehaviour {
    public Color Bas;

    // Use this for initialization
    void Start () {
	
    }
	
    // Update is called once per frame
    void Update () {
	// Eases the Text colour toward Bas, closing about deltaTime of the remaining gap per frame.
	GetComponent<UnityEngine.UI.Text>().color = Color.Lerp(GetComponent<UnityEngine.UI.Text>().color, Bas, Time.deltaTime * 1);


    }
}
