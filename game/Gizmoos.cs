/*
 * Acts as one numbered checkpoint of a track. Each checkpoint object is named by its index among
 * its parent's children, and a rider's keyboardControls.kacinci holds the index it must reach
 * next. When the matching rider collider enters, the expected index advances or jumps to
 * Atlanacak. At the last checkpoint, Tur is bumped and kacinci is reset to 0, and for rigid_bike
 * the lap and best-time labels are updated. Entering an unexpected checkpoint either accepts a
 * skip or calls Ress().
 */
using UnityEngine;
using UnityEngine.UI;

public class Gizmoos : MonoBehaviour {
    public int lap;
    public string lapttext;
    public int GameTip;
    public float maxSpeed;
    public UnityEngine.UI.Text EniyiSure;
    public UnityEngine.UI.Text Laps;
    public float OveralTime;
    public bool Randommm;
    public int Atlanacak;
    /// <summary>
    /// Holds 0 or 1 from the random draw that decides whether a Randommm checkpoint sends the rider
    /// to Atlanacak.
    /// </summary>
    private int Ran;
    public bool AtlamaliMi;
    /// <summary>
    /// Starts very large so that the first finished lap of rigid_bike becomes the best time.
    /// </summary>
    public float bestTime = 10000000000;
	// Use this for initialization
	void Start () {
        // A RaceTip of 2 changes the lap label format and the lap limit. A RaceTip of 1 keeps
        // Timme running across lap ends instead of resetting it.
        GameTip = PlayerPrefs.GetInt("RaceTip");
        if (GameTip == 2)
        {
            lapttext = "1";
            // A huge lap count keeps the lap-label update at the finish line running for every
            // lap.
            lap = 9999999;
            if (Laps != null)
            {
                Laps.text = "1";
            }
        }
	}
    void OnDrawGizmos()
    {
        Gizmos.color = new Color(0, 1, 1, 1);
        // This draws in the editor only, and it needs at least one child object or GetChild(0)
        // throws.
        Gizmos.DrawCube(transform.GetChild(0).position, new Vector3(1f, 1f, 1f));
    }
    void OnTriggerEnter(Collider col)
    {
        // The empty catch swallows every exception, such as int.Parse on a non-numeric object name
        // or a missing component, so a bad hit changes nothing.
        try
        {
            if (col.transform.name == "Cube (1)")
            {
                if (col.transform.parent.parent.name == "Rakip" || col.transform.parent.parent.name == "rigid_bike")
                {
                    // A hit only counts as progress when this checkpoint's index is the one the
                    // rider expects next.
                    if (col.transform.parent.parent.GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().kacinci == int.Parse(transform.name))
                    {
                        // The random branch applies only to riders other than rigid_bike. A draw
                        // of 1 jumps to Atlanacak and a draw of 0 moves to the next index.
                        if (Randommm && col.transform.parent.parent.name != "rigid_bike")
                        {
                            Ran = UnityEngine.Random.Range(0, 2);
                            if (Ran == 1)
                            {
                                col.transform.parent.parent.GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().kacinci = Atlanacak;
                            }
                            else
                            {
                                col.transform.parent.parent.GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().kacinci = int.Parse(transform.name) + 1;
                            }
                        }
                        else
                        { if (AtlamaliMi)
                            {
                                col.transform.parent.parent.GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().kacinci = Atlanacak;
                            }
                            else
                            {
                                col.transform.parent.parent.GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().kacinci = int.Parse(transform.name) + 1;
                            }
                        }

                        // This runs after kacinci was set above and overrides it. For example,
                        // with five checkpoints named 0 to 4, hitting "4" resets kacinci to 0 and
                        // counts a lap.
                        if (transform.name==(transform.parent.childCount-1).ToString())
                        {
                            col.transform.parent.parent.GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().kacinci = 0;
                            col.transform.parent.parent.GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().Tur += 1;
                            OveralTime += col.transform.parent.parent.GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().Timme;
                            if (col.transform.parent.parent.name == "rigid_bike")
                            {
                                // For example, with lap set to 3, the first finish makes Tur 1 and
                                // the label shows "2" plus lapttext. The second finish gives 3 <
                                // 3, so the label is left unchanged.
                                if (col.transform.parent.parent.GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().Tur + 1 < lap)
                                {
                                    if (GameTip != 2)
                                    {
                                        Laps.text = "" + (col.transform.parent.parent.GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().Tur + 1).ToString() + lapttext;
                                    }
                                    else
                                    {
                                        Laps.text = "" + (col.transform.parent.parent.GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().Tur + 1).ToString();
                                    }
                                }
                                if (col.transform.parent.parent.GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().Timme < bestTime)
                                {
                                    bestTime = col.transform.parent.parent.GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().Timme;
                                    EniyiSure.text = col.transform.parent.parent.GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().laptime;
                                }
                                // With GameTip set to 1, Timme is not cleared, so the best-time
                                // comparison sees cumulative time.
                                if (GameTip != 1)
                                {
                                    col.transform.parent.parent.GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().Timme = 0;
                                }
                            }
                        }
                    }
                    else
                    {
                        // This accepts a skip for rigid_bike when the previous checkpoint is a
                        // Randommm one whose Atlanacak is this checkpoint, and it moves the
                        // expected index past it. When kacinci is 0, GetChild(-1) throws and the
                        // empty catch ignores the hit.
                        if (col.transform.parent.parent.name == "rigid_bike" && transform.parent.GetChild(col.transform.parent.parent.GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().kacinci - 1).GetComponent<Gizmoos>().Randommm && int.Parse(transform.name) == transform.parent.GetChild(col.transform.parent.parent.GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().kacinci - 1).GetComponent<Gizmoos>().Atlanacak)
                        {
                            col.transform.parent.parent.GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().kacinci = transform.parent.GetChild(col.transform.parent.parent.GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().kacinci - 1).GetComponent<Gizmoos>().Atlanacak + 1;
                        }
                        else
                        {
                            // Re-entering the checkpoint just passed, or any hit while kacinci is
                            // 0, is tolerated. Any other out-of-order hit calls Ress().
                            if (col.transform.parent.parent.GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().kacinci - 1 != int.Parse(transform.name) && col.transform.parent.parent.GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().kacinci != 0)
                            {
                                col.transform.parent.parent.GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().Ress();
                            }
                        }
                    }
                }
            }
        }
        catch(System.Exception)
        { 
        }
    }
}
