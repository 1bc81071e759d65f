/*
 * Lets the player pick clothing and helmet materials for a rider mesh and shows whether each one
 * is bought, priced or selectable. The indices Sayi and KaskSayi point into Kiyafetler and Kasklar
 * and are saved in PlayerPrefs under "AdamMat" and "KaskMat". Dress and Helmet set kaskicin, which
 * decides whether Sag, Sol, SatinAl and Select work on clothing or on helmets. Sag and Sol step
 * through the chosen list and switch between LockPanel and SelectPanel using the
 * "adamsatin"/"kasksatin" purchase flags. SatinAl spends "Money" or "Kristal" to unlock an item
 * and then saves it through Select.
 */
using UnityEngine;

/// <summary>
/// matt.
/// </summary>
public class matt : MonoBehaviour {

	/// <summary>
	/// The kiyafetler.
	/// </summary>
	public Material[] Kiyafetler ;
    /// <summary>
    /// The kasklar.
    /// </summary>
	public Material[] Kasklar;
	/// <summary>
	/// The kask.
	/// </summary>
	public Transform Kask ;
	/// <summary>
	/// The lock panel.
	/// </summary>
	public Transform LockPanel;
	/// <summary>
	/// The select panel.
	/// </summary>
	public Transform SelectPanel;
    /// <summary>
    /// The value.
    /// </summary>
    public int[] value;
	/// <summary>
	/// The money.
	/// </summary>
	public bool[] money;
	/// <summary>
	/// The kris.
	/// </summary>
	public bool[] kris;
	/// <summary>
	/// The gold.
	/// </summary>
	public Transform Gold;
	/// <summary>
	/// The kristal.
	/// </summary>
	public Transform Kristal;
    /// <summary>
    /// The value text.
    /// </summary>
    public UnityEngine.UI.Text ValueText;
	/// <summary>
	/// The sayi.
	/// </summary>
	public int Sayi;
	/// <summary>
	/// The menu.
	/// </summary>
	public Mennnuu menu ;
	/// <summary>
	/// The k as sayi.
	/// </summary>
	public int KaskSayi;
    /// <summary>
    /// The kaskvalue.
    /// </summary>
    public int[] Kaskvalue;
    /// <summary>
    /// The kaskmoney.
    /// </summary>
    public bool[] Kaskmoney;
    /// <summary>
    /// The kaskkris.
    /// </summary>
    public bool[] Kaskkris;
    /// <summary>
    /// The kaskicin.
    /// </summary>
    public bool kaskicin;
	// Use this for initialization

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		// Start only reruns OnEnable, so the shortfall branches in SatinAl can call Start to
		// reapply the current materials.
		OnEnable (); 
	}
	
	/// <summary>
	/// Raises the enable event.
	/// </summary>
	public void OnEnable () {
		// If the two-level parent lookup throws, for example because the object has fewer than two
		// ancestors, the catch applies the materials at the current Sayi and KaskSayi instead.
		try{
			
			// Only a rider two levels below an object named "rigid_bike" takes the saved choice.
			if(transform.parent.parent.name=="rigid_bike"){
				// PlayerPrefs.GetInt returns 0 for a missing key, so a player with no saved choice
				// gets the first clothing and the first helmet.
				Sayi  = PlayerPrefs.GetInt("AdamMat") ;
				KaskSayi = PlayerPrefs.GetInt("KaskMat");
				GetComponent<SkinnedMeshRenderer>().material = Kiyafetler[Sayi] ;
				Kask.GetComponent<SkinnedMeshRenderer>().material  = Kasklar[KaskSayi] ;
			}
		}catch(System.Exception e){
			GetComponent<SkinnedMeshRenderer>().material = Kiyafetler[Sayi] ;
			Kask.GetComponent<SkinnedMeshRenderer>().material  = Kasklar[KaskSayi] ;
		}
		// In the scene at build index 0, Sag followed by Sol moves one step forward and one step
		// back. This lands on the saved index again and refreshes the panels for it. With 4
		// materials and saved index 3, Sag wraps to 0 and Sol wraps back to 3. Only the list
		// chosen by kaskicin is stepped.
		if(Application.loadedLevel==0){
			Sayi = PlayerPrefs.GetInt("AdamMat") ;
			KaskSayi = PlayerPrefs.GetInt("KaskMat");
			GetComponent<SkinnedMeshRenderer>().material = Kiyafetler[Sayi] ;
			Kask.GetComponent<SkinnedMeshRenderer>().material  = Kasklar[KaskSayi] ;
			Sag(); Sol();
		}
		// In multiplayer the indices already held are reapplied, whatever branch ran above.
		if(PlayerPrefs.GetInt("Multi")==1){
			GetComponent<SkinnedMeshRenderer>().material = Kiyafetler[Sayi] ;
			Kask.GetComponent<SkinnedMeshRenderer>().material  = Kasklar[KaskSayi] ;
		}
	}

	/// <summary>
	/// Sag this instance.
	/// </summary>
	public void Sag(){
		if(!kaskicin){
			// Forward wrap: with 5 materials, index 4 goes to 0, so the index stays in range as
			// long as the array is not empty.
			if(Sayi<Kiyafetler.Length-1)
				Sayi++; 
			else 
				Sayi = 0; 
			// A flag of 0, or a missing flag, means the item is locked. The price panel then shows
			// the Gold and Kristal icons from money and kris, which must be at least as long as
			// Kiyafetler.
			if(PlayerPrefs.GetInt("adamsatin"+Sayi.ToString())==0){
				LockPanel.gameObject.SetActive(true); 
				SelectPanel.gameObject.SetActive(false);
				if(money[Sayi]){
					Gold.gameObject.SetActive(true); 
				}
				else {
					Gold.gameObject.SetActive(false); 
				}
				if(kris[Sayi]){
					Kristal.gameObject.SetActive(true); 
				}
				else {
					Kristal.gameObject.SetActive(false); 
				}
                // ValueText shows the price from value, at the same index as the material.
                ValueText.text = value[Sayi].ToString();
			}
			else {
				LockPanel.gameObject.SetActive(false); 
				SelectPanel.gameObject.SetActive(true);
			}
			// The material is applied even when the item is locked, so the player can preview it
			// before buying.
			GetComponent<SkinnedMeshRenderer>().material = Kiyafetler[Sayi] ;
		}
		else {
			// Helmet path: the same logic using Kasklar, Kaskmoney, Kaskkris and Kaskvalue.
			if(KaskSayi<Kasklar.Length-1)
				KaskSayi++;
			else 
				KaskSayi=0;
			if(PlayerPrefs.GetInt("kasksatin"+KaskSayi.ToString())==0){
				LockPanel.gameObject.SetActive(true); 
				SelectPanel.gameObject.SetActive(false);
				if(Kaskmoney[KaskSayi]){
					Gold.gameObject.SetActive(true); 
				}
				else {
					Gold.gameObject.SetActive(false); 
				}
				if(Kaskkris[KaskSayi]){
					Kristal.gameObject.SetActive(true); 
				}
				else {
					Kristal.gameObject.SetActive(false); 
				}
                ValueText.text = Kaskvalue[KaskSayi].ToString();
			}
			else {
				LockPanel.gameObject.SetActive(false); 
				SelectPanel.gameObject.SetActive(true);
			}
			Kask.GetComponent<SkinnedMeshRenderer>().material  = Kasklar[KaskSayi] ;
		}
		

		
	}
	/// <summary>
    /// Sol this instance.
    /// </summary>
	public void Sol(){
		if(!kaskicin){
			// Backward wrap: with 5 materials, index 0 goes to 4.
			if(Sayi!=0)
				Sayi -- ; 
			else 
				Sayi = Kiyafetler.Length-1 ; 
			if(PlayerPrefs.GetInt("adamsatin"+Sayi.ToString())==0){
				LockPanel.gameObject.SetActive(true); 
				SelectPanel.gameObject.SetActive(false);
				if(money[Sayi]){
					Gold.gameObject.SetActive(true); 
				}
				else {
					Gold.gameObject.SetActive(false); 
				}
				if(kris[Sayi]){
					Kristal.gameObject.SetActive(true); 
				}
				else {
					Kristal.gameObject.SetActive(false); 
				}
                ValueText.text = value[Sayi].ToString();
			}
			else {
				LockPanel.gameObject.SetActive(false); 
				SelectPanel.gameObject.SetActive(true);
			}
			GetComponent<SkinnedMeshRenderer>().material = Kiyafetler[Sayi] ;
		}
		else {
			if(KaskSayi!=0)
				KaskSayi--;
			else 
				KaskSayi=Kasklar.Length-1;
			if(PlayerPrefs.GetInt("kasksatin"+KaskSayi.ToString())==0){
				LockPanel.gameObject.SetActive(true); 
				SelectPanel.gameObject.SetActive(false);
				if(Kaskmoney[KaskSayi]){
					Gold.gameObject.SetActive(true); 
				}
				else {
					Gold.gameObject.SetActive(false); 
				}
				if(Kaskkris[KaskSayi]){
					Kristal.gameObject.SetActive(true); 
				}
				else {
					Kristal.gameObject.SetActive(false); 
				}
                ValueText.text = Kaskvalue[KaskSayi].ToString();
			}
			else {
				LockPanel.gameObject.SetActive(false); 
				SelectPanel.gameObject.SetActive(true);
			}
			Kask.GetComponent<SkinnedMeshRenderer>().material  = Kasklar[KaskSayi] ;
		}
		

	}

	/// <summary>
    /// Satins the al.
    /// </summary>
	public void SatinAl(){
		if(!kaskicin){
			// The gold check and the crystal check are separate ifs, so an item marked in both
			// arrays goes through both checks.
			if (money[Sayi]){
                // If Money is below the price, the market is opened through menu.Markett, and
                // Start runs before and after kaskicin is changed.
                if (PlayerPrefs.GetInt("Money") >= value[Sayi])
                {
                    // Example: Money 500 and price 300 leave Money at 200 and set "adamsatin"+Sayi
                    // to 1. Sag and Sol read this same key.
                    PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - value[Sayi]);
                    PlayerPrefs.SetInt("adamsatin" + Sayi, 1);
                    LockPanel.gameObject.SetActive(false);
                    SelectPanel.gameObject.SetActive(true);
                    // Select stores the newly bought item as the worn choice, so the next OnEnable
                    // loads it.
                    Select();
                }
                else { menu.Markett(); Start(); kaskicin = true; Start(); }
            }
            if(kris[Sayi]){
                if (PlayerPrefs.GetInt("Kristal") >= value[Sayi])
                {
                    PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - value[Sayi]);
                    PlayerPrefs.SetInt("adamsatin" + Sayi, 1);
                    LockPanel.gameObject.SetActive(false);
                    SelectPanel.gameObject.SetActive(true);
                    Select();
                }
                else{menu.Markett(); Start();  kaskicin = false; Start(); }
            }
			
		}
		else {
            if(Kaskmoney[KaskSayi]){
                if (PlayerPrefs.GetInt("Money") >= Kaskvalue[KaskSayi])
                {
                    PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - Kaskvalue[KaskSayi]);
                    PlayerPrefs.SetInt("kasksatin" + KaskSayi, 1);
                    LockPanel.gameObject.SetActive(false);
                    SelectPanel.gameObject.SetActive(true);
                    Select();
                }
                else { menu.Markett(); Start(); kaskicin = true ; Start(); }
            }
			if(Kaskkris[KaskSayi]){
                if (PlayerPrefs.GetInt("Kristal") >= Kaskvalue[KaskSayi])
                {
                    PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - Kaskvalue[KaskSayi]);
                    PlayerPrefs.SetInt("kasksatin" + KaskSayi, 1);
                    LockPanel.gameObject.SetActive(false);
                    SelectPanel.gameObject.SetActive(true);
                    Select();
                }
                else { menu.Markett(); Start(); kaskicin = false; Start(); }
            }
        }
	}

	/// <summary>
	/// Select this instance.
	/// </summary>
	public void Select(){
		// Only the list chosen by kaskicin is saved. The keys are the ones OnEnable reads back.
		if(!kaskicin) PlayerPrefs.SetInt("AdamMat",Sayi);else PlayerPrefs.SetInt("KaskMat",KaskSayi);
	}

	/// <summary>
	/// Dress this instance.
	/// </summary>
	public void Dress(){
		// Dress and Helmet only switch the target list and do not refresh the panels or materials.
		kaskicin = false ;
	}
	/// <summary>
	/// Helmet this instance.
	/// </summary>
	public void Helmet(){
		kaskicin = true ;
	}


}
