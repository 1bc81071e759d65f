/*
 * Runs a race scene's start countdown, ranks the player against the other bikes ten times a
 * second, and on finishing stops every bike, awards stars and PlayerPrefs currency, fills the
 * results panel and may show a video ad. Start launches two self-restarting coroutines. GeriSay
 * ticks once a second until it sets the bikes' basla flags, while Sirala recomputes sira from the
 * lap, checkpoint and distance data on each child's keyboardControls. LateUpdate shrinks the
 * countdown text and lifts the start stands once the count reaches zero. The Finished flag makes
 * the end-of-race block run once even though Sirala keeps rescheduling itself.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class sirala : MonoBehaviour {
	/// <summary>
	/// The 1-based race position of child 0, rebuilt on every Sirala tick. It reads 0 during the
	/// 0.1 second wait between its reset and the next count.
	/// </summary>
	public int sira;
	/// <summary>
	/// Shows the position, such as "2.st", during the race and the overall time after finishing.
	/// Its parent's first child is the first-place marker, which also decides one star.
	/// </summary>
	public Text te;
	/// <summary>
	/// Countdown text. Its parent is hidden when say reaches zero.
	/// </summary>
	public Text teGerisay;
	/// <summary>
	/// Starts at 5 so the first three ticks show 3, 2, 1, the fourth shows "Go", and the fifth, at
	/// zero, releases the bikes.
	/// </summary>
	public int say = 5;

	/// <summary>
	/// If this object is active at the finish, the player earns one star. Nothing in this class
	/// changes it.
	/// </summary>
	public Transform DusmeKontrol; 

	/// <summary>
	/// If this object is active at the finish, the player earns one star.
	/// </summary>
	public Transform ZamanKontrol; 

	/// <summary>
	/// Parent of the bikes whose basla flag is set when the countdown ends.
	/// </summary>
	public Transform Motorlar;

	/// <summary>
	/// The player finishes on reaching this lap count. Start forces it to 1 when Diffu is 0,
	/// otherwise the assigned value stands.
	/// </summary>
	public int TurSayisi;

	/// <summary>
	/// Clips played on the 3, 2, 1 and "Go" ticks.
	/// </summary>
	public AudioClip Uc;
	public AudioClip Iki;
	public AudioClip Bir;
	public AudioClip Gogo;

	/// <summary>
	/// Rotated together about x. Only the first entry's angle decides when all of them stop.
	/// </summary>
	public Transform[] StartStand;
	/// <summary>
	/// Set on the first finishing tick so rewards, stars and ads are handled once.
	/// </summary>
	public bool Finished;
	public Transform FinishedPanel;

	public Text RewardGold;
	public Text RewardKris;
	public Text RewardOyunHakki;
	public Text bestTime;
	public Text overakTime;
	public Text kacinci;
	public Text BestHigh;
	/// <summary>
	/// Stars earned this race, from 0 to 3. It is counted at the finish and used as the number of
	/// Stars children to show.
	/// </summary>
	public int alinacakYildiz;
	public int level;

	public Transform Stars;
	void Start () {
		// Initialises the video ad library and fetches a video now, so one can be ready by the
		// time the race ends.
		Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		Heyzap.HZVideoAd.Fetch ();
		if (PlayerPrefs.GetInt ("Diffu") == 0) {
			TurSayisi = 1;
		}
		// Both coroutines reschedule themselves, so these two calls keep them running for the life
		// of the object.
		StartCoroutine (Sirala ());
		StartCoroutine (GeriSay ());
	}

	IEnumerator GeriSay(){ //Yarışa Başlamadan Önceki Sayma
		yield return new WaitForSeconds (1);
		// One tick per second. say goes 5→4→3→2→1→0, and each call schedules the next until zero.
		say--;
		if(say==0){ // Geri sayım bitince yarışı başlatma
			// The bikes under Motorlar are released together once the count ends.
			teGerisay.transform.parent.gameObject.SetActive(false);
			for (int t = 0; t < Motorlar.childCount; t++) {
				Motorlar.GetChild(t).GetComponent<pro_bike5_CSharp> ().basla = true;
			}
		}
		else{
			// Reset to 300 on each tick. LateUpdate takes one point off per frame, so each number
			// shrinks until the next tick.
			teGerisay.fontSize = 300;
			// When say is 4, 3 or 2, the text shows say-1 with its matching clip. When say is 1,
			// it shows "Go".
			if(say!=1){
				teGerisay.text = (say-1).ToString();
				if(say-1==3){
					GetComponent<AudioSource>().clip = Uc;
					GetComponent<AudioSource>().Play();
				}
				if(say-1==2){
					GetComponent<AudioSource>().clip = Iki;
					GetComponent<AudioSource>().Play();
				}
				if(say-1==1){
					GetComponent<AudioSource>().clip = Bir;
					GetComponent<AudioSource>().Play();
				}
			}
			else{
				teGerisay.text = "Go";
				GetComponent<AudioSource>().clip = Gogo;
				GetComponent<AudioSource>().Play();
			}
			StartCoroutine(GeriSay());
		}
	}

	void LateUpdate(){
		// Runs every frame, even after the countdown is hidden, because it only changes the size
		// of the text.
		teGerisay.fontSize--;
		// Once racing starts, the stands swing about x at 100 degrees per second until the first
		// stand passes 35 degrees.
		if(StartStand[0].eulerAngles.x<35 && say == 0){
			for (int i = 0; i < StartStand.Length; i++) {
				StartStand[i].eulerAngles += new Vector3(Time.deltaTime*100,0,0);
			}

		}
	}

	IEnumerator Sirala () {// race pozisyonu hesaplama.
		// Reset here because the count below only adds to it.
		sira = 0;
		yield return new WaitForSeconds (0.1f);
		// Scheduled before the ranking runs, so the next tick follows 0.1 seconds later whatever
		// happens below.
		StartCoroutine (Sirala ());
		// Child 0 is the player. Each other child that is ahead adds one to sira.
		for (int i = 1; i < transform.childCount; i++) {
			// A rival with more laps is ahead.
			if (transform.GetChild (i).GetComponent<pro_bike5_CSharp> ().ctrlHub.GetComponent<keyboardControls> ().Tur > transform.GetChild (0).GetComponent<pro_bike5_CSharp> ().ctrlHub.GetComponent<keyboardControls> ().Tur) {
				sira++;
			} else {// eğer x tur benim turumdan önde ise sıram artar ilerleyen satıra geçer

				if (transform.GetChild (i).GetComponent<pro_bike5_CSharp> ().ctrlHub.GetComponent<keyboardControls> ().Tur == transform.GetChild (0).GetComponent<pro_bike5_CSharp> ().ctrlHub.GetComponent<keyboardControls> ().Tur) {
					// On the same lap, a rival with a higher checkpoint index is ahead.
					if (transform.GetChild (i).GetComponent<pro_bike5_CSharp> ().ctrlHub.GetComponent<keyboardControls> ().kacinci > transform.GetChild (0).GetComponent<pro_bike5_CSharp> ().ctrlHub.GetComponent<keyboardControls> ().kacinci) {
						sira++;
					} else {
						if (transform.GetChild (i).GetComponent<pro_bike5_CSharp> ().ctrlHub.GetComponent<keyboardControls> ().kacinci == transform.GetChild (0).GetComponent<pro_bike5_CSharp> ().ctrlHub.GetComponent<keyboardControls> ().kacinci) {

							// On the same lap and checkpoint, a rival counts as ahead if it has
							// not started or is nearer its next checkpoint, kacisNoktalari child
							// kacinci. For example, a rival 4 units away beats a player 9 units
							// away.
							if (!transform.GetChild (i).GetComponent<pro_bike5_CSharp> ().basla || (Vector3.Distance (transform.GetChild (i).GetComponent<pro_bike5_CSharp> ().ctrlHub.GetComponent<keyboardControls> ().kacisNoktalari.GetChild (transform.GetChild (i).GetComponent<pro_bike5_CSharp> ().ctrlHub.GetComponent<keyboardControls> ().kacinci).position, transform.GetChild (i).position) < Vector3.Distance (transform.GetChild (0).GetComponent<pro_bike5_CSharp> ().ctrlHub.GetComponent<keyboardControls> ().kacisNoktalari.GetChild (transform.GetChild (0).GetComponent<pro_bike5_CSharp> ().ctrlHub.GetComponent<keyboardControls> ().kacinci).position, transform.GetChild (0).position))) {
								sira++;
							}
						}
					}
				}  
			}
		}
		// Turns the count of riders ahead into a 1-based position. With two rivals ahead, sira
		// becomes 3 and the text reads "3.st".
		sira ++;		
		// Still racing while the player's lap count is below TurSayisi.
		if (transform.GetChild (0).GetComponent<pro_bike5_CSharp> ().ctrlHub.GetComponent<keyboardControls> ().Tur < TurSayisi) {
			te.text = sira + ".st";
			if (sira == 1) {
				// The marker shows only while in first place. Its state is read again at the
				// finish for a star.
				te.transform.parent.GetChild (0).gameObject.SetActive (true);
			} else {
				te.transform.parent.GetChild (0).gameObject.SetActive (false);
			}
			if (sira > 1) {
				te.color = Color.black;
			} else {
				te.color = Color.black;
			}
		} else {
			// RACE BİTİNCE YÖNLENDİR VE MOTORLARI DURDUR
			if(!Finished){
				for (int i = 0; i < transform.childCount; i++) {
					// Stops every child of this object, including the player.
					transform.GetChild (i).GetComponent<pro_bike5_CSharp> ().basla = false;
				}
				// Stars are only awarded in RaceTip 0.
				if(PlayerPrefs.GetInt("RaceTip")==0){
				// The finishing tick does not update the marker, so this reflects the position
				// from the last tick before the finish.
				if(te.transform.parent.GetChild(0).gameObject.activeSelf){
					alinacakYildiz++;
				}
				if(DusmeKontrol.gameObject.activeSelf){
					alinacakYildiz++;
				}
				if(ZamanKontrol.gameObject.activeSelf){
					alinacakYildiz++;
				}
				for (int i = 0; i < alinacakYildiz; i++) {
					// Shows the first alinacakYildiz children of Stars, so Stars needs at least
					// three children.
					Stars.GetChild(i).gameObject.SetActive(true);
				}
				level = PlayerPrefs.GetInt("Level");
					// Keeps the best star count per level under "levelstar" plus the level number.
					// A worse result leaves it unchanged.
					if(PlayerPrefs.GetInt("levelstar"+level)<alinacakYildiz) PlayerPrefs.SetInt("levelstar"+level,alinacakYildiz);
				}
				Finished = true;
				FinishedPanel.gameObject.SetActive(true);
				kacinci.text = sira+".st";

				// Multi play shows a video whenever one is available, regardless of NoAds.
				if(PlayerPrefs.GetInt("Multi")==1){
					if(Heyzap.HZVideoAd.IsAvailable()) Heyzap.HZVideoAd.Show();

				}


				// The overall time comes from the Gizmoos on the last checkpoint child of the
				// player's kacisNoktalari.
				Timme = transform.GetChild(0).GetComponent<pro_bike5_CSharp> ().ctrlHub.GetComponent<keyboardControls>().kacisNoktalari.GetChild(transform.GetChild(0).GetComponent<pro_bike5_CSharp> ().ctrlHub.GetComponent<keyboardControls>().kacisNoktalari.childCount-1).GetComponent<Gizmoos>().OveralTime;
				// Minutes and seconds are padded to two digits. For example, 125.4 gives "02" and
				// "05", displayed as "02:05".
				dakkaa = ((int)Timme/60).ToString();
				if(dakkaa.Length==1){
					dakkaa = "0"+dakkaa;
				}
				sanii = ((int)Timme%60).ToString();
				if(sanii.Length==1){
					sanii = "0"+sanii;
				}
				salii = ((int)(Timme*100)%100).ToString();
				if(salii.Length==1){
					salii = "0"+salii;
				}
				te.text = dakkaa+":"+sanii;
				overakTime.text = dakkaa+":"+sanii;

				// The best time from the same checkpoint gets the same formatting.
				Timme = transform.GetChild(0).GetComponent<pro_bike5_CSharp> ().ctrlHub.GetComponent<keyboardControls>().kacisNoktalari.GetChild(transform.GetChild(0).GetComponent<pro_bike5_CSharp> ().ctrlHub.GetComponent<keyboardControls>().kacisNoktalari.childCount-1).GetComponent<Gizmoos>().bestTime;
				dakkaa = ((int)Timme/60).ToString();
				if(dakkaa.Length==1){
					dakkaa = "0"+dakkaa;
				}
				sanii = ((int)Timme%60).ToString();
				if(sanii.Length==1){
					sanii = "0"+sanii;
				}
				salii = ((int)(Timme*100)%100).ToString();
				if(salii.Length==1){
					salii = "0"+salii;
				}
				bestTime.text = dakkaa+":"+sanii;
				// The best height is built from its whole part and two decimals, so 3.05 shows as
				// "3.05m".
				BestHigh.text = ((int)PlayerPrefs.GetFloat("bestHigh")).ToString()+"."+((int)(PlayerPrefs.GetFloat("bestHigh")*100%100)).ToString("00")+"m";
				level = PlayerPrefs.GetInt("Level");
				// Only RaceTip 0 with Diffu 0 pays by position and level. Positions 1 to 4 pay for
				// levels 0 to 6, and 5th pays 50 at any level. Other positions or levels pay no
				// money here.
				if(PlayerPrefs.GetInt("RaceTip")==0){
					if(PlayerPrefs.GetInt("Diffu")==0){
						if(sira==1){
							// First place also adds one Kristal and one OyunHakki, on top of the
							// money shown in RewardGold.
							if(level==0){RewardGold.text = "x500";RewardKris.text = "x1";RewardOyunHakki.text = "x1";PlayerPrefs.SetInt("Kristal",PlayerPrefs.GetInt("Kristal")+1);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+500);PlayerPrefs.SetInt("OyunHakki",PlayerPrefs.GetInt("OyunHakki")+1);}
							if(level==1){RewardGold.text = "x1000";RewardOyunHakki.text = "x1";RewardKris.text = "x1";PlayerPrefs.SetInt("Kristal",PlayerPrefs.GetInt("Kristal")+1);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+1000);PlayerPrefs.SetInt("OyunHakki",PlayerPrefs.GetInt("OyunHakki")+1);}
							if(level==2){RewardGold.text = "x1500";RewardOyunHakki.text = "x1";RewardKris.text = "x1";PlayerPrefs.SetInt("Kristal",PlayerPrefs.GetInt("Kristal")+1);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+1500);PlayerPrefs.SetInt("OyunHakki",PlayerPrefs.GetInt("OyunHakki")+1);}
							if(level==3){RewardGold.text = "x2000";RewardOyunHakki.text = "x1";PlayerPrefs.SetInt("Kristal",PlayerPrefs.GetInt("Kristal")+1);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+2000);PlayerPrefs.SetInt("OyunHakki",PlayerPrefs.GetInt("OyunHakki")+1);}
							if(level==4){RewardGold.text = "x2500";RewardOyunHakki.text = "x1";RewardKris.text = "x1";PlayerPrefs.SetInt("Kristal",PlayerPrefs.GetInt("Kristal")+1);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+2500);PlayerPrefs.SetInt("OyunHakki",PlayerPrefs.GetInt("OyunHakki")+1);}
							if(level==5){RewardGold.text = "x2500";RewardOyunHakki.text = "x1";RewardKris.text = "x1";PlayerPrefs.SetInt("Kristal",PlayerPrefs.GetInt("Kristal")+1);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+2500);PlayerPrefs.SetInt("OyunHakki",PlayerPrefs.GetInt("OyunHakki")+1);}
							if(level==6){RewardGold.text = "x2500";RewardOyunHakki.text = "x1";RewardKris.text = "x1";PlayerPrefs.SetInt("Kristal",PlayerPrefs.GetInt("Kristal")+1);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+2500);PlayerPrefs.SetInt("OyunHakki",PlayerPrefs.GetInt("OyunHakki")+1);}

						}
						if(sira==2){
							// From second place down, the OyunHakki and Kristal rows are hidden,
							// and only Money is increased.
							if(level==0){RewardGold.text = "x250";RewardOyunHakki.transform.parent.gameObject.SetActive(false);RewardKris.transform.parent.gameObject.SetActive(false);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+250);}
							if(level==1){RewardGold.text = "x500";RewardOyunHakki.transform.parent.gameObject.SetActive(false);RewardKris.transform.parent.gameObject.SetActive(false);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+500);}
							if(level==2){RewardGold.text = "x1000";RewardOyunHakki.transform.parent.gameObject.SetActive(false);RewardKris.transform.parent.gameObject.SetActive(false);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+1000);}
							if(level==3){RewardGold.text = "x1500";RewardOyunHakki.transform.parent.gameObject.SetActive(false);RewardKris.transform.parent.gameObject.SetActive(false);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+1500);}
							if(level==4){RewardGold.text = "x1500";RewardOyunHakki.transform.parent.gameObject.SetActive(false);RewardKris.transform.parent.gameObject.SetActive(false);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+1500);}
							if(level==5){RewardGold.text = "x1500";RewardOyunHakki.transform.parent.gameObject.SetActive(false);RewardKris.transform.parent.gameObject.SetActive(false);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+1500);}
							if(level==6){RewardGold.text = "x1500";RewardOyunHakki.transform.parent.gameObject.SetActive(false);RewardKris.transform.parent.gameObject.SetActive(false);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+1500);}
						}
						if(sira==3){
							if(level==0){RewardGold.text = "x150";RewardOyunHakki.transform.parent.gameObject.SetActive(false);RewardKris.transform.parent.gameObject.SetActive(false);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+150);}
							if(level==1){RewardGold.text = "x250";RewardOyunHakki.transform.parent.gameObject.SetActive(false);RewardKris.transform.parent.gameObject.SetActive(false);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+250);}
							if(level==2){RewardGold.text = "x500";RewardOyunHakki.transform.parent.gameObject.SetActive(false);RewardKris.transform.parent.gameObject.SetActive(false);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+500);}
							if(level==3){RewardGold.text = "x1000";RewardOyunHakki.transform.parent.gameObject.SetActive(false);RewardKris.transform.parent.gameObject.SetActive(false);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+1000);}
							if(level==4){RewardGold.text = "x1000";RewardOyunHakki.transform.parent.gameObject.SetActive(false);RewardKris.transform.parent.gameObject.SetActive(false);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+1000);}
							if(level==5){RewardGold.text = "x1000";RewardOyunHakki.transform.parent.gameObject.SetActive(false);RewardKris.transform.parent.gameObject.SetActive(false);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+1000);}
							if(level==6){RewardGold.text = "x1000";RewardOyunHakki.transform.parent.gameObject.SetActive(false);RewardKris.transform.parent.gameObject.SetActive(false);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+1000);}
						}
						if(sira==4){
							if(level==0){RewardGold.text = "x100";RewardOyunHakki.transform.parent.gameObject.SetActive(false);RewardKris.transform.parent.gameObject.SetActive(false);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+100);}
							if(level==1){RewardGold.text = "x150";RewardOyunHakki.transform.parent.gameObject.SetActive(false);RewardKris.transform.parent.gameObject.SetActive(false);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+150);}
							if(level==2){RewardGold.text = "x150";RewardOyunHakki.transform.parent.gameObject.SetActive(false);RewardKris.transform.parent.gameObject.SetActive(false);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+150);}
							if(level==3){RewardGold.text = "x500";RewardOyunHakki.transform.parent.gameObject.SetActive(false);RewardKris.transform.parent.gameObject.SetActive(false);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+500);}
							if(level==4){RewardGold.text = "x500";RewardOyunHakki.transform.parent.gameObject.SetActive(false);RewardKris.transform.parent.gameObject.SetActive(false);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+500);}
							if(level==5){RewardGold.text = "x500";RewardOyunHakki.transform.parent.gameObject.SetActive(false);RewardKris.transform.parent.gameObject.SetActive(false);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+500);}
							if(level==6){RewardGold.text = "x500";RewardOyunHakki.transform.parent.gameObject.SetActive(false);RewardKris.transform.parent.gameObject.SetActive(false);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+500);}
						}
						if(sira==5){RewardGold.text = "x50";RewardOyunHakki.transform.parent.gameObject.SetActive(false);RewardKris.transform.parent.gameObject.SetActive(false);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+50);}
						// Extra OyunHakki stored under CheckEklenecek is added and its row shown
						// again. In first place the label includes the one already granted, so a
						// value of 2 shows "x3".
						if(PlayerPrefs.GetInt("CheckEklenecek")>0){
							RewardOyunHakki.transform.parent.gameObject.SetActive(true);
							PlayerPrefs.SetInt("OyunHakki",PlayerPrefs.GetInt("OyunHakki")+PlayerPrefs.GetInt("CheckEklenecek"));
							if(sira==1){
								RewardOyunHakki.text = "x"+(PlayerPrefs.GetInt("CheckEklenecek")+1).ToString();
							}
							else{
								RewardOyunHakki.text = "x"+PlayerPrefs.GetInt("CheckEklenecek").ToString();
							}
						}
					}
					// In RaceTip 0, a video shows if one is available and NoAds is 0, whatever
					// Diffu is.
					if(Heyzap.HZVideoAd.IsAvailable()&& PlayerPrefs.GetInt("NoAds")==0){ Heyzap.HZVideoAd.Show();}
				}
				// Challenge mode pays by Diffu only, and position does not matter. Diffu 2 also
				// grants one OyunHakki and one Kristal.
				if(PlayerPrefs.GetInt("RaceTip")==1){// CHALLENGE BAŞARIYI İŞLER.
					if(PlayerPrefs.GetInt("Diffu")==0){RewardGold.text = "x50";RewardOyunHakki.transform.parent.gameObject.SetActive(false);RewardKris.transform.parent.gameObject.SetActive(false);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+50);}
					if(PlayerPrefs.GetInt("Diffu")==1){RewardGold.text = "x120";RewardOyunHakki.transform.parent.gameObject.SetActive(false);RewardKris.transform.parent.gameObject.SetActive(false);PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+120);}
					if(PlayerPrefs.GetInt("Diffu")==2){RewardGold.text = "x300";RewardOyunHakki.text = "1x";RewardKris.text = "x1";PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+300);PlayerPrefs.SetInt("OyunHakki",PlayerPrefs.GetInt("OyunHakki")+1);PlayerPrefs.SetInt("Kristal",PlayerPrefs.GetInt("Kristal")+1);}
					if(Heyzap.HZVideoAd.IsAvailable()&& PlayerPrefs.GetInt("NoAds")==0){ Heyzap.HZVideoAd.Show();}

				}
				// RaceTip 2 grants no rewards here. It only shows a video when NoAds is 0.
				if(PlayerPrefs.GetInt("RaceTip")==2){
					if(PlayerPrefs.GetInt("NoAds")==0){ Heyzap.HZVideoAd.Show(); }
				}

		}
	}
	}
	/// <summary>
	/// Scratch values for time formatting, overwritten for the overall time and then for the best
	/// time.
	/// </summary>
	private string dakkaa;
	private string sanii;
	private string salii;
	private float Timme;
}
