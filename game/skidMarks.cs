/*
 * Lays skid marks under a wheel by moving pooled mark objects between two parents. Each frame the
 * wheel may touch an object named Terrain more than 0.6 units from the previous mark. When it
 * does, the first child of Skidler is turned toward that previous mark, placed 0.01 above the
 * contact point and moved under AcikSkidler.
 */
using System;

[Serializable]
public class skidMarks : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform wheelll;
    UnityEngine.WheelHit hit;
    UnityEngine.Vector3 skidMarkPos;
    UnityEngine.Quaternion rotationToLastSkidmark;
    UnityEngine.Vector3 lastSkidMarkPos;
    UnityEngine.Vector3 relativePos;
    public UnityEngine.Transform Skidler;
    public UnityEngine.Transform AcikSkidler;

    public virtual void Start()
    {
        if (Skidler == null)
        {
            // Both parents are looked up by name only when Skidler is unassigned.
            Skidler = UnityEngine.GameObject.Find("SkidMarkss").transform;
            AcikSkidler = UnityEngine.GameObject.Find("AcikSkidler").transform;
        }
    }

    public virtual void Update()
    {
        if (wheelll.GetComponent<UnityEngine.WheelCollider>().GetGroundHit(out hit) && !(UnityEngine.Vector3.Distance(hit.point, lastSkidMarkPos) <= 0.6f) && hit.collider.transform.name == "Terrain")
        {
            skidMarkPos = hit.point;
            skidMarkPos.y = skidMarkPos.y + 0.01f;
            // With the pool empty, the oldest mark laid is taken back and laid again.
            if (Skidler.childCount == 0 && AcikSkidler.childCount > 0)
            {
                AcikSkidler.GetChild(0).parent = Skidler;
            }
            // On the first contact lastSkidMarkPos is still zero, so no mark is laid and only the
            // start point is recorded.
            if (lastSkidMarkPos != UnityEngine.Vector3.zero && Skidler.childCount > 0)
            {
                relativePos = lastSkidMarkPos - skidMarkPos;
                // The 0.6 distance check keeps relativePos non-zero, so the mark points back along
                // the path to the previous one.
                rotationToLastSkidmark = UnityEngine.Quaternion.LookRotation(relativePos);
                Skidler.GetChild(0).rotation = rotationToLastSkidmark;
                Skidler.GetChild(0).position = skidMarkPos;
                Skidler.GetChild(0).parent = AcikSkidler;
            }

            lastSkidMarkPos = skidMarkPos;
        }
    }
}
