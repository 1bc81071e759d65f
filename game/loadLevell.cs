/*
 * Level-select entry driven by two clicks. Start records its home pose and lights its earned
 * stars. A first click sends it toward Ekranagetirr, sets Menu.level, shows gapa and hides the
 * Meshler texts. A click while it is forward stores the Level key and calls Menu's SingleDif and
 * Easyy. levelKapat reverses the first click by clearing Ekranagetir.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class loadLevell : MonoBehaviour
{

    public int levelsayi;
    public Mennnuu Menu;

    public bool Ekranagetir;
    public Transform Ekranagetirr;

    public Vector3 ilkPos;
    public Quaternion ilkRot;
    public levelKapat gapa;
    public TextMesh[] Meshler;
    // Use this for initialization
    public void Start()
    {
        ilkPos = transform.position;
        ilkRot = transform.rotation;
        // Activates one star child per earned star, read from "levelstar" plus the level number;
        // levelstar3 = 2 shows the first two children of the first child. The stored count must
        // not exceed that child count.
        for (int i = 0; i < PlayerPrefs.GetInt("levelstar" + levelsayi.ToString()); i++)
        {
            transform.GetChild(0).GetChild(i).gameObject.SetActive(true);
        }

    }

    public void OnMouseDown()
    {

        // Ekranagetir is true after a first click or if set in the inspector, so this click
        // commits the choice.
        if (Ekranagetir)
        {
            PlayerPrefs.SetInt("Level", levelsayi);
            Menu.SingleDif();
            Menu.Easyy();
        }
        else
        {
            Menu.level = levelsayi;
            Ekranagetir = true;
            gapa.gameObject.SetActive(true);
            for (int i = 0; i < Meshler.Length; i++)
            {
                Meshler[i].gameObject.SetActive(false);
                Meshler[i].transform.parent.GetChild(0).gameObject.SetActive(false);
            }


        }

    }

    // Update is called once per frame
    void Update()
    {

        // Lerping by 4 × deltaTime covers a fixed fraction of the remaining gap each frame, so the
        // motion slows near the target and approaches it asymptotically.
        if (Ekranagetir)
        {
            transform.position = Vector3.Lerp(transform.position, Ekranagetirr.position, Time.deltaTime * 4);
            transform.rotation = Quaternion.Lerp(transform.rotation, Ekranagetirr.rotation, Time.deltaTime * 4);


        }
        else
        {
            transform.position = Vector3.Lerp(transform.position, ilkPos, Time.deltaTime * 4);
            transform.rotation = Quaternion.Lerp(transform.rotation, ilkRot, Time.deltaTime * 4);

        }
    }

}
