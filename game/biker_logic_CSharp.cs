/*
 * Drives the rider's Animator on a bike: each frame it turns control input into animator blend
 * parameters, tilts the rider with the bike's roll, blends in a reverse layer at low speed, and
 * moves IK hand and foot targets between riding, airborne and ground-touching poses. Update writes
 * the target transforms and the ayakta weight, and OnAnimatorIK applies them later in the frame,
 * so both share that state. When the bike reports a crash, createRagDoll spawns one ragdoll copy,
 * hides the riding mesh and parents the camera to the ragdoll's head; the control hub's restart
 * flag undoes this. Start caches the components Update relies on.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Random=UnityEngine.Random;

public class biker_logic_CSharp : MonoBehaviour {	// custom class declaration, there can be many more than one per file.
	
	private Animator myAnimator;
	/// <summary>
	/// Smoothed lean blend value, ramped toward HorizontalMassShift at 6 units per second.
	/// </summary>
	private float bikerLeanAngle;
	/// <summary>
	/// Smoothed forward/backward blend value, ramped toward the vertical inputs at 3 units per
	/// second and kept inside -1..1 by the ramp conditions.
	/// </summary>
	private float bikerMoveAlong;
	private float reverseSpeed;
	
	/// <summary>
	/// Hand IK weights; 1 gives the hand targets full control of the hands.
	/// </summary>
	private int IK_rightWeight = 1, IK_leftWeight = 1;
	private Transform lookPoint;
	public Transform camPoint;
	
	
	public Transform poi01;// point of interest 
	public float distanceToPoi;
	
	public Transform IK_rightHandTarget;
	public Transform IK_leftHandTarget;
	
	public Transform IK_rightHandTargetStartt;
	public Transform IK_leftHandTargetStartt;
	
	public Transform IK_rightHandTargetHava;
	public Transform IK_leftHandTargetHava;
	
	public Transform IK_rightFootTargetHavadaArka;
	public Transform IK_leftFootTargetHavadaArka;
	
	public Transform IK_rightFootTargetHavadaOn;
	public Transform IK_leftFootTargetHavadaOn;
	
	
	
	public Transform IK_rightHandTargetStart;
	public Transform IK_leftHandTargetStart;
	public Transform IK_rightayakTarget;
	public Transform IK_leftayakTarget;
	
	public float MetreBest = 7.5f;
	public Text MetreText;
	
	
	public int AkrobasiSec ;
	
	
	GameObject ragDoll;
	private bool ragdollLaunched;
	
	public Transform fakeCharPhysJoint;
	public GameObject bikeRideOn;
	private pro_bike5_CSharp bikeStatusCrashed;
	public GameObject ctrlHub;
	private controlHub outsideControls;
	/// <summary>
	/// Raycast mask that hits every layer except 3 and 6.
	/// </summary>
	private int layerMask = ~((1 << 3) | (1 << 6)); 
	/// <summary>
	/// Resting local position, captured in Start and returned to while the rear wheel is grounded.
	/// </summary>
	private Vector3 fakeposStart;
	
	public GameObject SilinecekRagdoll;
	
	
	
	
	
	/// <summary>
	/// Foot IK weight from 0 to 1 read by OnAnimatorIK; raised while airborne or while a foot is
	/// planted in a turn, lowered otherwise.
	/// </summary>
	private float ayakta;
	/// <summary>
	/// Local position the rider drifts toward while airborne.
	/// </summary>
	public Vector3 son;
	
	/// <summary>
	/// Weight of animator layer 3, computed only while slower than 15 km/h and not reversing; the
	/// reversing branch reuses the last computed value.
	/// </summary>
	private float legOffValue;
	
	private RaycastHit hit;
	
	
	public AudioClip[] clip;
	
	/// <summary>
	/// Weight of animator layer 2, eased toward 1 while reversing and toward 0 above 15 km/h.
	/// </summary>
	private float lay2;
	
	
	/// <summary>
	/// Divisor for the sideways offset of the turn raycasts; a larger value puts the probe points
	/// nearer the rider's centre.
	/// </summary>
	public float  f ;
	
	public Transform a;
	public Transform b;
	
	
	
	void Start(){ // runs at initialization
		// The height record is cleared on every start, so it only holds this session's best.
		PlayerPrefs.SetInt("bestHigh", 0);
		
		// Difficulty maps "DusmeHakki" to 2, 10 or 15; the checks below run afterwards so they
		// override it.
		if(PlayerPrefs.GetInt("Diffu") == 0){
			PlayerPrefs.SetInt("DusmeHakki",2);
		}
		if(PlayerPrefs.GetInt("Diffu") == 1){
			PlayerPrefs.SetInt("DusmeHakki",10);
		}
		
		if(PlayerPrefs.GetInt("Diffu") == 2){
			PlayerPrefs.SetInt("DusmeHakki",15);
		}
		
		
		
		
		// RaceTip 2 or Multi 1 replaces the value set above with 999.
		if(PlayerPrefs.GetInt("RaceTip") == 2 || PlayerPrefs.GetInt ("Multi") == 1){
			PlayerPrefs.SetInt("DusmeHakki",999);
		}
		if(PlayerPrefs.GetInt("Multi") == 1){
			PlayerPrefs.SetInt("Diffu",0);
		}
		
		
		// Taken before anything moves the rider, so it stays the grounded pose.
		fakeposStart = transform.localPosition;
		outsideControls = ctrlHub.GetComponent<controlHub>();
		myAnimator = GetComponent<Animator>();
		lookPoint = camPoint;
		
		bikeStatusCrashed = bikeRideOn.GetComponent< pro_bike5_CSharp>();
		
		
		// Layer 2 starts at weight 0 to match lay2's initial value.
		myAnimator.SetLayerWeight(2, 0f);
		
		
		
	}
	
	
	/// <summary>
	/// Runs during the Animator's IK pass and applies the targets Update moved this frame.
	/// </summary>
	void OnAnimatorIK (int layerIndex){ // inverse kinematics
		if(IK_rightHandTarget != null){ // IK_rightHandTarget
			myAnimator.SetIKPositionWeight(AvatarIKGoal.RightHand, IK_rightWeight);
			myAnimator.SetIKRotationWeight(AvatarIKGoal.RightHand, IK_rightWeight);
			myAnimator.SetIKPosition(AvatarIKGoal.RightHand, IK_rightHandTarget.position);
			myAnimator.SetIKRotation(AvatarIKGoal.RightHand, IK_rightHandTarget.rotation);
			
			
			// Foot goals live inside the right-hand check, so without a right-hand target the feet
			// get no IK at all.
			myAnimator.SetIKPositionWeight(AvatarIKGoal.RightFoot, ayakta);
			myAnimator.SetIKPosition(AvatarIKGoal.RightFoot, IK_rightayakTarget.position);
			
			myAnimator.SetIKPositionWeight(AvatarIKGoal.LeftFoot, ayakta);
			myAnimator.SetIKPosition(AvatarIKGoal.LeftFoot, IK_leftayakTarget.position);
			
			
		}
		if(IK_leftHandTarget != null){ // IK_leftHandTarget
			myAnimator.SetIKPositionWeight(AvatarIKGoal.LeftHand, IK_leftWeight);
			myAnimator.SetIKRotationWeight(AvatarIKGoal.LeftHand, IK_leftWeight);
			myAnimator.SetIKPosition(AvatarIKGoal.LeftHand, IK_leftHandTarget.position);
			myAnimator.SetIKRotation(AvatarIKGoal.LeftHand, IK_leftHandTarget.rotation);
			
			
			
}
// Head tracks lookPoint, which Update switches between the camera point and poi01, at half weight.
myAnimator.SetLookAtPosition(lookPoint.transform.position);
myAnimator.SetLookAtWeight(.5f);
}


void Update(){
	
	
	// Without the physics joint there is nothing to copy the rotation from, so the whole update is
	// skipped.
	if(fakeCharPhysJoint){
	}
	else{
		return;
	}
	
	// FORWARD  - BACKWARD 
	if(outsideControls.Vertical > 0f && bikerMoveAlong < 1f){
		// Ramp then clamp to the input: with Vertical 0.5, moveAlong 0.45 and a 0.02 s frame, 0.45
		// + 0.06 = 0.51 is cut back to 0.5.
		bikerMoveAlong += 3f * Time.deltaTime;
		if(bikerMoveAlong > outsideControls.Vertical){ // correct overshoot
			bikerMoveAlong = outsideControls.Vertical;
		}
		myAnimator.SetFloat("moveAlong", bikerMoveAlong);
		
	}
	if(outsideControls.Vertical < 0f && bikerMoveAlong > -1f){
		bikerMoveAlong -= 3f * Time.deltaTime;
		if(bikerMoveAlong < outsideControls.Vertical){ // correct overshoot
			bikerMoveAlong = outsideControls.Vertical;
		}
		myAnimator.SetFloat("moveAlong", bikerMoveAlong);
	}
	
	//  STEER
	if(outsideControls.HorizontalMassShift < 0f){
		bikerLeanAngle -= 6f * Time.deltaTime;
		if(bikerLeanAngle < outsideControls.HorizontalMassShift){ // correct overshoot
			bikerLeanAngle = outsideControls.HorizontalMassShift;
		}
		myAnimator.SetFloat("lean", bikerLeanAngle);
	}
	if(outsideControls.HorizontalMassShift > 0f){
		bikerLeanAngle += 6f * Time.deltaTime;
		if(bikerLeanAngle > outsideControls.HorizontalMassShift){ // correct overshoot
			bikerLeanAngle = outsideControls.HorizontalMassShift;
		}
		myAnimator.SetFloat("lean", bikerLeanAngle);
	}
	// sideLift
	if(outsideControls.VerticalMassShift > 0f && bikerMoveAlong < 1f){ // activated automaticly by pressing lift back tire ..
		// Shares bikerMoveAlong with the forward/backward block, so both inputs push the same
		// blend value in one frame.
		bikerMoveAlong += 3f * Time.deltaTime;
		if(bikerMoveAlong > outsideControls.VerticalMassShift){ // correct overshoot
			bikerMoveAlong = outsideControls.VerticalMassShift;
		}
		myAnimator.SetFloat("moveAlong", bikerMoveAlong);
	}
	if(outsideControls.VerticalMassShift < 0f && bikerMoveAlong > -1f){
		bikerMoveAlong -= 3f * Time.deltaTime;
		if(bikerMoveAlong < outsideControls.VerticalMassShift){ // correct overshoot
			bikerMoveAlong = outsideControls.VerticalMassShift;
		}
		myAnimator.SetFloat("moveAlong", bikerMoveAlong);
	}
	if(outsideControls.restartBike == true){
		// Restart removes the spawned ragdoll, shows the riding mesh again and lets a new crash
		// spawn another ragdoll.
		Destroy(SilinecekRagdoll);
		oldRagDoll.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().enabled = true;
		oldRagDoll.transform.GetChild(1).GetComponent<SkinnedMeshRenderer>().enabled = true;
		ragdollLaunched = false;
	}
	
	
	// Unity reports z in 0..360, so 10..90 is a roll one way and 270..350 the other; within 10
	// degrees of upright deg eases back to 0.
	Aci = transform.eulerAngles.z;
	
	if(Aci > 10f && Aci < 90f){
		
		deg -= 3f * Time.deltaTime;
		deg = Mathf.Clamp(deg, -1, 1);
		// This deg-based write comes after the input-based "lean" writes above, so it is the value
		// the Animator holds at the end of the frame.
		myAnimator.SetFloat("lean", deg);
		
	}else if(Aci > 270f && Aci < 350f){
		
		
		deg += 3f * Time.deltaTime;
		deg = Mathf.Clamp(deg, -1, 1);
		myAnimator.SetFloat("lean", deg);
		
	}else{
		
		// Lerp toward 0 by 3·dt each frame; at 60 fps a deg of 1 drops to about 0.95 in one frame.
		deg = Mathf.Lerp(deg, 0, 3f * Time.deltaTime);
		deg = Mathf.Clamp(deg, -1, 1);
		myAnimator.SetFloat("lean", deg);
		
	}
	
	
	
	
	// RAGDOLL CODE		
	if(bikeRideOn.transform.name == "rigid_bike" || bikeRideOn.transform.name == "Rakip")	
	{
		
		// ragdollLaunched keeps this from spawning more than one ragdoll per crash until restart
		// clears it.
		if(bikeStatusCrashed.crashed == true && ragdollLaunched == false){ // if crashed launch ragdoll version
			
			createRagDoll();
			
		}
		
	}
	
	
	
	// LOOK AT TARGET
	
	if(poi01.gameObject.activeInHierarchy == true && distanceToPoi  > Vector3.Distance(transform.position, poi01.transform.position)){
		// poi01 wins only while active and closer than distanceToPoi; otherwise the head looks at
		// the camera point.
		lookPoint = poi01;
	}else{
		lookPoint = camPoint;
	}
	
	
	// BACKWARD 
	
	float bikerSpeedRound = Mathf.Round(bikeRideOn.GetComponent<Rigidbody>().velocity.magnitude*3.6f*10f)*0.1f;
	
	// Speed in km/h rounded to one decimal: 4.2 m/s gives 15.12, ×10 rounds to 151, so 15.1 and
	// this branch is skipped.
	if((bikerSpeedRound) <= 15f && bikeStatusCrashed.isReverseOn == false){ // if we are slower than 15 kmh and we are not on reverse mode	
		reverseSpeed = 0f;
		myAnimator.SetFloat("reverseSpeed", reverseSpeed);  // control backward animation
		// Linear fade of layer 3: 0 km/h gives 1, 7.5 km/h gives 0.5, 15 km/h gives 0.
		legOffValue = (15f - Mathf.Round(bikeRideOn.GetComponent<Rigidbody>().velocity.magnitude*3.6f*10f)*0.1f) / 15f;
		myAnimator.SetLayerWeight(3, legOffValue); // unweight legs on bike
		// Leaving reverse below 15 km/h puts back the animator speed set while reversing.
		myAnimator.speed = 1f;
	}
	
	if((bikerSpeedRound) <= 15f && bikeStatusCrashed.isReverseOn == true){ // if we are slower than 15 kmh and we are on reverse mode 
		// Moving at 4 per second, layer 2 goes from 0 to full in a quarter second.
		lay2 = Mathf.MoveTowards(lay2,1f,Time.deltaTime * 4);
		myAnimator.SetLayerWeight(3, legOffValue); // unweight legs on bike
		myAnimator.SetLayerWeight(2, lay2);
		
		// The animator parameter gets the uncapped value; only animator.speed below uses the
		// capped one, so bikeSpeed 6 sends 2 to the parameter and plays at speed 1.
		reverseSpeed = bikeStatusCrashed.bikeSpeed / 3;
		myAnimator.SetFloat("reverseSpeed", reverseSpeed);  // control backward animation
		if(reverseSpeed >= 1f){
			reverseSpeed = 1f;
		}
		
		myAnimator.speed = reverseSpeed; // trying to limit character speed to bike speed
		
		
	}else if((bikerSpeedRound) > 15f){
		lay2 = Mathf.MoveTowards(lay2,0f,Time.deltaTime * 4);
		
		reverseSpeed = 0;
		myAnimator.SetFloat("reverseSpeed", reverseSpeed);  // control backward animation
		myAnimator.SetLayerWeight(3, legOffValue); // unweight legs on bike
		myAnimator.SetLayerWeight(2, lay2);
		myAnimator.speed = 1f;
		
	}
	
	
	
	
	//// IK LOGIC
	
	
	if(bikeRideOn.GetComponent< pro_bike5_CSharp>().coll_rearWheel.isGrounded == false){
		
		transform.localPosition = Vector3.MoveTowards(transform.localPosition, son, 0.4f* Time.deltaTime);
		
	
		
		
		// Probes up to 20 units straight down for the ground under the rider.
		if (Physics.Raycast(transform.position,  -Vector3.up,out hit, 20, layerMask)){
			// Within 2 units of ground the riding pose is restored; higher jumps go on to the
			// height record and trick poses.
			if(Vector3.Distance(transform.position, hit.point) < 2f){
				
				
				
				IK_rightayakTarget.position = Vector3.Lerp(IK_rightayakTarget.position, IK_rightHandTargetStart.position, 8 * Time.deltaTime);
				IK_leftayakTarget.position = Vector3.Lerp(IK_leftayakTarget.position, IK_leftHandTargetStart.position, 8 * Time.deltaTime);
				
				IK_rightHandTarget.position = Vector3.Lerp(IK_rightHandTarget.position, IK_rightHandTargetStartt.position, 18 * Time.deltaTime);
				IK_leftHandTarget.position = Vector3.Lerp(IK_leftHandTarget.position, IK_leftHandTargetStartt.position, 18 * Time.deltaTime);
				
				
				
				
				IK_rightHandTarget.rotation = Quaternion.Lerp(IK_rightHandTarget.rotation, IK_rightHandTargetStartt.rotation , 18 * Time.deltaTime);
				IK_leftHandTarget.rotation = Quaternion.Lerp(IK_leftHandTarget.rotation, IK_leftHandTargetStartt.rotation , 18 * Time.deltaTime);
				
				
				
				
				
			}else{
				if(hit.transform.name == "Terrain"){
					
					
					
					
					// Kept in PlayerPrefs so other code can read the session's best height.
					if(PlayerPrefs.GetFloat("bestHigh") < Vector3.Distance(transform.position, hit.point)){
						
						PlayerPrefs.SetFloat("bestHigh", (Vector3.Distance(transform.position, hit.point)));
						
						
					}
					
					
					
					// The on-screen height and sound apply only to the player's bike.
					if(transform.parent.name == "rigid_bike"){
						if(MetreBest < Vector3.Distance(transform.position, hit.point)){
							MetreText.color = Color.black;
							// Formats metres with two truncated decimals: 3.456 gives 3, 345.6 %
							// 100 = 45.6 truncated to 45, so "3.45m".
							MetreText.text = ((int)(Vector3.Distance(transform.position, hit.point))).ToString () + "." + ((int)(Vector3.Distance(transform.position, hit.point)*100f%100f)).ToString ("00") +"m"  ;
							MetreBest = (Vector3.Distance(transform.position, hit.point));
							
							
							// A clip is picked at random only when none is playing, so a new
							// record each frame does not restart the sound.
							if(!GetComponent<AudioSource>().isPlaying){
								GetComponent<AudioSource>().clip = clip[Random.Range(0,clip.Length)];
								GetComponent<AudioSource>().Play();
							}
							
						}
					}
					
					
					// AkrobasiSec picks the airborne pose: 0 and 1 move both feet, 2 frees the
					// right hand and left foot, 3 the left hand and right foot; other values leave
					// the targets where they are.
					if(AkrobasiSec == 0){
						
						
						IK_rightayakTarget.position = Vector3.Lerp(IK_rightayakTarget.position, IK_rightFootTargetHavadaArka.position, 4 * Time.deltaTime);
						IK_leftayakTarget.position = Vector3.Lerp(IK_leftayakTarget.position, IK_leftFootTargetHavadaArka.position, 4 * Time.deltaTime);
						
						
						
					}
					
					if(AkrobasiSec == 1){
						
						
						IK_rightayakTarget.position = Vector3.Lerp(IK_rightayakTarget.position, IK_rightFootTargetHavadaOn.position, 4 * Time.deltaTime);
						IK_leftayakTarget.position = Vector3.Lerp(IK_leftayakTarget.position, IK_leftFootTargetHavadaOn.position, 4 * Time.deltaTime);
						
						
						
					}
					
					if(AkrobasiSec == 2){
						
						
						IK_leftayakTarget.position = Vector3.Lerp(IK_leftayakTarget.position, IK_leftFootTargetHavadaArka.position, 4 * Time.deltaTime);
						
						
						IK_rightHandTarget.position = Vector3.Lerp(IK_rightHandTarget.position, IK_rightHandTargetHava.position, 4 * Time.deltaTime);
						
						
						
						
						
						
						IK_rightHandTarget.rotation = Quaternion.Lerp(IK_rightHandTarget.rotation, IK_rightHandTargetHava.rotation , 4 * Time.deltaTime);
						
						
						
						
						
					}
					
					
					if(AkrobasiSec == 3){
						
						
						IK_rightayakTarget.position = Vector3.Lerp(IK_rightayakTarget.position, IK_rightFootTargetHavadaArka.position, 4 * Time.deltaTime);
						
						
						IK_leftHandTarget.position = Vector3.Lerp(IK_leftHandTarget.position, IK_leftHandTargetHava.position, 4 * Time.deltaTime);
						
						
						
						
						
						
						IK_leftHandTarget.rotation = Quaternion.Lerp(IK_leftHandTarget.rotation, IK_leftHandTargetHava.rotation , 4 * Time.deltaTime);
						
						
						
						
						
						
						
					}
					
					
					
					
					
				}	
			}
			
			
		}else{
			
			
			
			
			
			
			
			// Nothing under the rider within 20 units: fall back to the riding pose.
			IK_rightayakTarget.position = Vector3.Lerp(IK_rightayakTarget.position, IK_rightHandTargetStart.position, 8 * Time.deltaTime);
			IK_leftayakTarget.position = Vector3.Lerp(IK_leftayakTarget.position, IK_leftHandTargetStart.position, 8 * Time.deltaTime);
			
			IK_rightHandTarget.position = Vector3.Lerp(IK_rightHandTarget.position, IK_rightHandTargetStartt.position, 18 * Time.deltaTime);
			IK_leftHandTarget.position = Vector3.Lerp(IK_leftHandTarget.position, IK_leftHandTargetStartt.position, 18 * Time.deltaTime);
			
			
			
			
			IK_rightHandTarget.rotation = Quaternion.Lerp(IK_rightHandTarget.rotation, IK_rightHandTargetStartt.rotation , 18 * Time.deltaTime);
			IK_leftHandTarget.rotation = Quaternion.Lerp(IK_leftHandTarget.rotation, IK_leftHandTargetStartt.rotation , 18 * Time.deltaTime);
			
			
			
			
			
		}
		
		
		// Lerp by dt each frame, so the foot weight approaches 1 gradually over the airborne time.
		ayakta = Mathf.Lerp(ayakta, 1, Time.deltaTime);
		
		
		
		
		
	}else{
		
		
		// Grounded resets the threshold, so each jump starts a fresh on-screen height that only
		// hits farther than 2 units can set.
		MetreBest = 0.75f;
		
		// Returns to the captured rest position at 0.8 units per second, twice the airborne drift
		// rate.
		transform.localPosition = Vector3.MoveTowards(transform.localPosition, fakeposStart, 0.8f* Time.deltaTime);
		
		
		
		IK_rightayakTarget.position = Vector3.Lerp(IK_rightayakTarget.position, IK_rightHandTargetStart.position, 8 * Time.deltaTime);
		IK_leftayakTarget.position = Vector3.Lerp(IK_leftayakTarget.position, IK_leftHandTargetStart.position, 8 * Time.deltaTime);
		
		IK_rightHandTarget.position = Vector3.Lerp(IK_rightHandTarget.position, IK_rightHandTargetStartt.position, 18 * Time.deltaTime);
		IK_leftHandTarget.position = Vector3.Lerp(IK_leftHandTarget.position, IK_leftHandTargetStartt.position, 18 * Time.deltaTime);
		
		
		
		
		IK_rightHandTarget.rotation = Quaternion.Lerp(IK_rightHandTarget.rotation, IK_rightHandTargetStartt.rotation , 18 * Time.deltaTime);
		IK_leftHandTarget.rotation = Quaternion.Lerp(IK_leftHandTarget.rotation, IK_leftHandTargetStartt.rotation , 18 * Time.deltaTime);
		
		
		
		
		ayakta = Mathf.Lerp(ayakta, 0, Time.deltaTime);
		
		
		
	}
	
	
	/////   DONUS AYAKLARI
	
	if (Physics.Raycast((transform.position + transform.right/ f + Vector3.up/1),  -Vector3.up,out hit, 10, layerMask)){
		DonusSag.position = hit.point + Vector3.up/4;
	}
	
	
	
	
	if (Physics.Raycast((transform.position - transform.right/ f + Vector3.up /1),  -Vector3.up,out hit, 10, layerMask)){
		DonusSol.position = hit.point + Vector3.up/4;
	}
	
	
	
	
	
	
	// A foot is planted only when both the lean blend and the steering input exceed 0.3 in
	// magnitude.
	if(myAnimator.GetFloat("lean") >= 0.3f || myAnimator.GetFloat("lean") <= -0.3f){
		
		
		
		if(outsideControls.Horizontal > 0.3f ||  outsideControls.Horizontal <  -0.3f){
			
			bool footPlaced = false;
			
			if(outsideControls.Horizontal > 0){
				// Parent roll between 270 and 360 is the tilt that pairs with right steering; the
				// left branch below uses 0 to 90.
				if(transform.parent.eulerAngles.z < 360f){
					if(transform.parent.eulerAngles.z > 270f){
						
						
						
						IK_rightayakTarget.position = Vector3.Lerp(IK_rightayakTarget.position, DonusSag.position, 8 * Time.deltaTime);
						ayakta = Mathf.Lerp(ayakta, 1, 2f * Time.deltaTime);
						footPlaced = true;
						
					}
				}
				
				
				
				
				
				
			}
			if(outsideControls.Horizontal < 0){
				if(transform.parent.eulerAngles.z > 0f){
					if(transform.parent.eulerAngles.z < 90f){
						
						
						
						IK_leftayakTarget.position = Vector3.Lerp(IK_leftayakTarget.position, DonusSol.position, 8 * Time.deltaTime);
						ayakta = Mathf.Lerp(ayakta, 1, 2f * Time.deltaTime);
						footPlaced = true;
						
					}
				}
				
				
				
				
				
			}
			
			
			// Steering hard without a matching tilt lifts the feet at twice the usual fade rate.
			if(!footPlaced){
				ayakta = Mathf.Lerp(ayakta, 0, 2f * Time.deltaTime);
			}
			
			
			
		}else{
			
			
			
			
			
			
			ayakta = Mathf.Lerp(ayakta, 0, Time.deltaTime);
			
			// Decays toward 0 at 0.5 per second and clears both side flags whenever no foot is
			// being planted.
			donusDeg = Mathf.MoveTowards(donusDeg,0,Time.deltaTime/2);
			sol = false;
			sag = false;
		}
	}else{
		
		
		
		
		
		
		ayakta = Mathf.Lerp(ayakta, 0, Time.deltaTime);
		
		donusDeg = Mathf.MoveTowards(donusDeg,0,Time.deltaTime/2);
		sol = false;
		sag = false;
		
	}
	
	
	
	
	
	
	
	
	// Copies the physics joint's world rotation after all pose work, so the rider follows it every
	// frame.
	transform.eulerAngles = new Vector3 (fakeCharPhysJoint.eulerAngles.x, fakeCharPhysJoint.eulerAngles.y, fakeCharPhysJoint.eulerAngles.z); // follow ragdoll rotation 
	
	
	
	if(Application.loadedLevel == 0){
	}
	
	
}


private float Aci;
private float deg;

public bool sag;

public Transform DonusSag;
public Transform DonusSol;
public bool sol;



public float donusDeg;






/// <summary>
/// Eases lean at 6 per second and moveAlong at 2 per second toward 0 while the matching inputs are
/// all zero; no clamp stops at exactly 0.
/// </summary>
private void bikerComeback(){ // calm down bikers controlls 
	if(outsideControls.Horizontal == 0 && outsideControls.HorizontalMassShift == 0){
		if(bikerLeanAngle > 0){
			bikerLeanAngle -= 6f * Time.deltaTime;
			myAnimator.SetFloat("lean", bikerLeanAngle);
		}
		if(bikerLeanAngle < 0){
			bikerLeanAngle += 6f * Time.deltaTime;
			myAnimator.SetFloat("lean", bikerLeanAngle);
		}
	}
	if(outsideControls.Vertical == 0 && outsideControls.VerticalMassShift == 0){
		if(bikerMoveAlong > 0){
			bikerMoveAlong -= 2f * Time.deltaTime;
			myAnimator.SetFloat("moveAlong", bikerMoveAlong);
		}
		if(bikerMoveAlong < 0){
			bikerMoveAlong += 2f * Time.deltaTime;
			myAnimator.SetFloat("moveAlong", bikerMoveAlong);
		}
	}
}//  bikerComeback

private void createRagDoll(){
	ragdollLaunched = true;
	
	// Marks the bike crashed if it was not already and lowers its centre of mass to (0, -0.2, 0).
	if(bikeRideOn.transform.name == "rigid_bike" || bikeRideOn.transform.name == "Rakip")	
	{
		
		if(bikeStatusCrashed.crashed == false){ // if crashed launch ragdoll version
			bikeStatusCrashed.crashed = true; // set as crashed to stop bike control
			
			
			
			bikeStatusCrashed.GetComponent< Rigidbody>().centerOfMass = new Vector3(0,-0.2f,0);
		}
		
	}
	
	
	GameObject g = Instantiate(ragdollFall, transform.position, transform.rotation);
	// Child 2 of the spawned ragdoll gets an impulse of the bike's velocity times 100, so a faster
	// crash throws it farther.
	g.transform.GetChild(2).GetComponent<Rigidbody>().AddForce(bikeRideOn.GetComponent<Rigidbody>().velocity * 100, ForceMode.Impulse); // feed ragdoll with biker's speedy velocity
	
	
	
	
	if(transform.parent.name == "rigid_bike"){
		// Only the player's bike reads the material index from PlayerPrefs; other bikes keep the
		// RagdollMat set on this component.
		RagdollMat = PlayerPrefs.GetInt("AdamMat");
	}
	
	g.transform.GetChild(1).GetComponent<matt>().Sayi = RagdollMat;
	// OnEnable is called directly after Sayi is set on child 1's matt component.
	g.transform.GetChild(1).GetComponent<matt>().OnEnable();
	
	// Kept so the restart path can destroy this ragdoll.
	SilinecekRagdoll = g;
	
	if(bikeRideOn.transform.name == "Rakip"){
		// The rival's ragdoll gets its own name, set right after spawning.
		g.transform.name = "RakipRagdol";
	}
	
	if(Camera.main.transform.name == "Main Camera"){ // only the main camera follows the ragdoll head
		// Parents the camera to the second child of the object named "mixamorig:Head"; any
		// exception is swallowed and the camera stays where it was.
		try{
			Camera.main.transform.parent = GameObject.Find("mixamorig:Head").transform.GetChild(1);
		}catch(Exception){
			
		}
	}
	
	
	// The riding mesh is hidden while the ragdoll is shown; the restart path turns it back on.
	oldRagDoll.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().enabled = false;
	oldRagDoll.transform.GetChild(1).GetComponent<SkinnedMeshRenderer>().enabled = false;
	ragdollFall.SetActive(true);
}

public GameObject ragdollFall;
public GameObject oldRagDoll;

public int RagdollMat;








}
