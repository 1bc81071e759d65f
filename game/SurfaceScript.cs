/*
 * Gives the object its own instantiated copy of a loaded surface material, picked by the parent
 * MarkerScript's objectScript.materialType (0 picks the opaque one), with alpha set to
 * surfaceOpacity.
 */
using UnityEngine;
public class SurfaceScript : MonoBehaviour {
	void Start () {
		Material tmat;
		if(transform.parent.GetComponent<MarkerScript>().objectScript.materialType==0)
		{
		tmat=(Material)Instantiate(Resources.Load("surfaceMaterial", typeof(Material)));
		}
		else
		{
			tmat=(Material)Instantiate(Resources.Load("surfaceAlphaMaterial", typeof(Material)));
		}
		Color tcolor=tmat.color;
		tcolor.a=transform.parent.GetComponent<MarkerScript>().objectScript.surfaceOpacity;
		tmat.color=tcolor;
		gameObject.GetComponent<MeshRenderer>().sharedMaterial=tmat;
	}

}
