/*
 * Keeps each player's motor in step across a room through PhotonView RPCs. In Start every instance
 * takes its references from the herSey-tagged object and parents itself under Photlar. The owner's
 * instance loads its material choices; on the master, a remote instance sends its owner a start
 * slot. Each frame the owner's instance sends input axes, pose, materials and a ready flag. Once
 * Photlar holds five ready instances, it closes the room and, five seconds later, calls
 * Startt.Baslatt, tells the others which motor to activate and moves its motor to its slot. Remote
 * copies apply received values to Motorum, the motor MotorActive moved under Motorlar.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

public class photonesle : Photon.MonoBehaviour
{
    public Transform MyMotor, Motorlar, Photlar;
    public Transform Startt;
    /// <summary>
    /// Set by the master's BasPos RPC. Wait only uses it when it is a valid child index of the
    /// first MotorlarPos group.
    /// </summary>
    public int baslanGicPos;
    public Transform Motorum;
    public Transform Canvas;
    public int Sayi;
    public int KaskSayi;
    /// <summary>
    /// The owner's instance sets this in Start. Remote copies get it from the owner's Hazzir RPC
    /// every frame.
    /// </summary>
    public bool Hazirim;
    /// <summary>
    /// Cleared once the countdown starts, so Wait runs only once.
    /// </summary>
    public bool once = true;
    public int Say;

    public Transform Hersey;

    void Start()
    {
        Hersey = GameObject.FindWithTag("herSey").transform;
        Startt = Hersey.GetComponent<multiSecimler>().Basla;
        Motorlar = Hersey.GetComponent<multiSecimler>().Motorlar;
        MyMotor = Hersey.GetComponent<multiSecimler>().MyMotor;
        Photlar = Hersey.GetComponent<multiSecimler>().Photlar;
        Canvas = Hersey.GetComponent<multiSecimler>().Canvas;
        // Parenting here is what lets Photlar.childCount count the players in Update and BasPos.
        transform.parent = Photlar;

        if (photonView.isMine)
        {
            Sayi = PlayerPrefs.GetInt("AdamMat");
            KaskSayi = PlayerPrefs.GetInt("KaskMat");
            Hazirim = true;
        }
        else if (PhotonNetwork.isMasterClient)
        {
            // The count includes this object and the master's own, which takes slot 0, so the
            // joining players get slots 1 to 4.
            GetComponent<PhotonView>().RPC("BasPos", PhotonTargets.Others, Photlar.childCount - 1);
        }
    }

    void Update()
    {
        if (photonView.isMine)
        {
            // Child 0 of Motorlar is read as this client's own motor, and its child 7 supplies the
            // controlHub axes sent to the others.
            GetComponent<PhotonView>().RPC("HorVert", PhotonTargets.Others, Motorlar.GetChild(0).GetChild(7).GetComponent<controlHub>().Vertical,Motorlar.GetChild(0).GetChild(7).GetComponent<controlHub>().Horizontal);
           GetComponent<PhotonView>().RPC("PositionRecivie", PhotonTargets.Others, Motorlar.GetChild(0).transform.position , Motorlar.GetChild(0).transform.rotation);

            GetComponent<PhotonView>().RPC("AdamMaterial", PhotonTargets.Others, Sayi, KaskSayi);

            // The countdown waits for exactly five instances, matching networkManager's room size.
            if (once && Motorlar != null && Photlar.childCount == 5)
            {
                Say = 0;

                for (int i = 0; i < Photlar.childCount; i++)
                {
                    if (Photlar.GetChild(i).GetComponent<photonesle>().Hazirim)
                    {
                        Say++;
                    }
                }

                // Example: 5 children all ready gives Say 5 and starts Wait. If one is not yet
                // ready, Say is 4 and the check repeats next frame.
                if (Say == Photlar.childCount)
                {
                    StartCoroutine(Wait());
                    once = false;
                }
            }

            GetComponent<PhotonView>().RPC("Hazzir", PhotonTargets.Others, true);
        }
    }

    IEnumerator Wait()
    {
        // Hiding and closing the room keeps new players out during the five-second wait.
        PhotonNetwork.room.visible = false;
        PhotonNetwork.room.open = false;
        yield return new WaitForSeconds(5);
        Startt.GetComponent<Startt>().Baslatt();
        Canvas.gameObject.SetActive(false);

        // Remote copies look up the motor child by this owner's stored Motorum choice.
        GetComponent<PhotonView>().RPC("MotorActive", PhotonTargets.Others, PlayerPrefs.GetInt("Motorum"));

        Transform startPositions = Startt.GetComponent<Startt>().MotorlarPos.GetChild(0);
        // An out-of-range slot leaves the motor where it already is.
        if (baslanGicPos >= 0 && baslanGicPos < startPositions.childCount)
        {
            Motorlar.GetChild(0).transform.position = startPositions.GetChild(baslanGicPos).transform.position;
        }

    }

    [PunRPC]
    public void Hazzir(bool oylemi)
    {
        Hazirim = oylemi;
    }

    [PunRPC]
    public void HorVert(float Vert, float Hori)
    {
        if (Motorum != null)
        {
            Motorum.GetChild(7).GetComponent<controlHub>().Vertical = Vert;
            Motorum.GetChild(7).GetComponent<controlHub>().Horizontal = Hori;
        }
    }

    [PunRPC]
    public void PositionRecivie(Vector3 Pos, Quaternion Rot)
    {

        // Small drift is left to the mirrored input; only a gap over one unit snaps the motor to
        // the sent pose.
        if (Motorum != null && Vector3.Distance(Motorum.transform.position, Pos) > 1)
        {
            Motorum.transform.position = Pos;
            Motorum.transform.rotation = Rot;
        }

    }

    [PunRPC]
    public void MotorActive(int Sayi)
    {
        // Ignores indexes outside child 0's children, so a bad value from the sender changes
        // nothing.
        if (Sayi < 0 || Sayi >= transform.GetChild(0).childCount)
        {
            return;
        }
        Motorum = transform.GetChild(0).GetChild(Sayi);
        // After reparenting, Motorlar holds the motor, and HorVert, PositionRecivie and
        // AdamMaterial act on it through Motorum.
        transform.GetChild(0).GetChild(Sayi).parent = Motorlar;
        Startt.GetComponent<Startt>().KacisNoktalarıAtama();
    }

    [PunRPC]
    public void BasPos(int Sayi)
    {
        baslanGicPos = Sayi;
    }

    [PunRPC]
    public void AdamMaterial(int Sayi , int KaskSayi)
    {
        if (Motorum != null)
        {
            var kiyafetler = Motorum.GetChild(1).GetChild(1).GetComponent<matt>().Kiyafetler;
            // Both indexes must be valid for Kiyafetler, otherwise neither material changes.
            if (!IndexInRange(kiyafetler, Sayi) || !IndexInRange(kiyafetler, KaskSayi))
            {
                return;
            }
            Motorum.GetChild(1).GetChild(1).GetComponent<SkinnedMeshRenderer>().material = Motorum.GetChild(1).GetChild(1).GetComponent<matt>().Kiyafetler[Sayi];
            // Both materials come from the same Kiyafetler list on child 1 of child 1.
            Motorum.GetChild(1).GetChild(0).GetComponent<SkinnedMeshRenderer>().material = Motorum.GetChild(1).GetChild(1).GetComponent<matt>().Kiyafetler[KaskSayi];
        }
    }

    private static bool IndexInRange(System.Collections.Generic.IList<Material> list, int index)
    {
        return list != null && index >= 0 && index < list.Count;
    }

    private void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
    {
        if (stream.isWriting)
        {
        }
    }
}
