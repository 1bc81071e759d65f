/*
 * Removes a skid mark object destoryThisTime seconds after it starts, 30 by default, by scheduling
 * its destruction in Start.
 */
using System;

[Serializable]
public class skidMarksDestroy : UnityEngine.MonoBehaviour
{
    public int destoryThisTime;
    public float alphaFade;
    UnityEngine.Transform skidMatGO;

    public skidMarksDestroy()
    {
        destoryThisTime = 30;
        alphaFade = 0.001f;
    }

    public virtual void Start()
    {
        skidMatGO = gameObject.transform.FindChild("skidPrefabMesh");
        UnityEngine.Object.Destroy(gameObject, destoryThisTime);
    }
}
