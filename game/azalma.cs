/*
 * Fades every child Image toward col at a random rate each frame. A child is deactivated once its
 * color equals col; Unity's color equality is approximate, so the never-ending lerp eventually
 * matches.
 */
using UnityEngine;
using UnityEngine.UI;
public class azalma : MonoBehaviour
{
    public Color col;
    void LateUpdate(){
	
	for (int i = 0; i < transform.childCount; i++)
	{

	    transform.GetChild(i).GetComponent<Image>().color = Color.Lerp(transform.GetChild(i).GetComponent<Image>().color, col, 
				Random.Range(0.5f, 1f) * Time.deltaTime
				);

	    if (transform.GetChild(i).GetComponent<Image>().color == col)
	    {
		transform.GetChild(i).GetComponent<Image>().gameObject.SetActive(false);
	    }

	}

    
    }
}
