/*
 * The F key toggles between a patrol mode and a return mode. While Calis is true, the object
 * travels back and forth between haraket1 and haraket2 in world space at one unit per second,
 * slerping its rotation toward each target. When Calis is false, it moves in local space back to
 * the pose recorded in Start at two units per second.
 */
using UnityEngine;







public class haraketDeneme : MonoBehaviour
{

    public bool Calis;

    private Vector3 startPos;
    private Quaternion startRot;
    public Transform haraket1;
    public Transform haraket2;
    public bool once = true;
    void Start()
    {
        startPos = transform.localPosition;
        startRot = transform.localRotation;

    }

    // Update is called once per frame
    void Update()
    {
        if (Calis)
        {
            if (Input.GetKeyDown(KeyCode.F))
            {
                Calis = false;
            }
            // once selects the current target: true heads to haraket1 and false to haraket2, and
            // each arrival flips it.
            if (once)
            {
                transform.position = Vector3.MoveTowards(transform.position, haraket1.transform.position, Time.deltaTime);
                transform.rotation = Quaternion.Slerp(transform.rotation, haraket1.transform.rotation, 2f * Time.deltaTime);
                // The <= 0 test succeeds because MoveTowards returns the target itself once it is
                // within one step, which makes the distance exactly zero.
                if (Vector3.Distance(transform.position, haraket1.position) <= 0f)
                {
                    once = false;
                }
            }
            else
            {
                transform.position = Vector3.MoveTowards(transform.position, haraket2.transform.position, Time.deltaTime);
                transform.rotation = Quaternion.Slerp(transform.rotation, haraket2.transform.rotation, 2f * Time.deltaTime);
                if (Vector3.Distance(transform.position, haraket2.position) <= 0f)
                {
                    once = true;
                }
            }

        }
        else
        {
            // Local space is used here because startPos and startRot were captured as local
            // values.
            transform.localPosition = Vector3.MoveTowards(transform.localPosition, startPos, 2f * Time.deltaTime);
            transform.localRotation = Quaternion.Slerp(transform.localRotation, startRot, Time.deltaTime);

            if (Input.GetKeyDown(KeyCode.F))
            {
                Calis = true;
            }



        }


    }
}
