/*
 * Drives a chase camera for a bike. Start reads the saved Level and Quality settings to pick the
 * active girl model and the far clip distance, then places the around camera behind the target.
 * Each Update switches to the around camera, picks a look rotation from the crash state, the scene
 * index and the sirala count, and slerps toward it. It then moves the camera behind and above
 * crashedd by an offset that depends on pitch, steering and speed, pushes it off nearby colliders,
 * and hands over to the back camera when CamDegis has toggled camera1.
 */
using UnityEngine;


public class camSwitcher : MonoBehaviour
{

    public Camera backCamera;  //Fotoğraf makinelerimiz
    public Camera aroundCamera;
    public Transform cameraTarget; //Kamera her zaman burdaki bir nesneye baksın.    Aşağıdaki fonksiyonun içinde LookRotation fonksiyonunda bakıyor olmasını sağlıyoruz
    /// <summary>
    /// Reset to aroundCamera at the start of every Update and replaced by backCamera only in the
    /// last block, so all positioning before that acts on the around camera.
    /// </summary>
    Camera currentCamera;
    public Transform Motorlar;
    public Transform Girls;
    /// <summary>
    /// x and y add up mouse deltas scaled by xSpeed and ySpeed each frame, and y is held within -90
    /// to 90.
    /// </summary>
    float x, y;
    float xSmooth;
    float ySmooth;
    float xVelocity;
    float yVelocity;
    float dist = 3;
    float height = 1;
    float distance = 3;

    float xSpeed = 10.0f;
    float ySpeed = 10.0f;

		float yMinLimit = -90;
		float yMaxLimit = 90;
		float distanceMin = 2;
		float distanceMax = 10;
		float smoothTime = 0.2f;

		float currentTargetAngle;

    public GameObject ctrlHub;

    controlHub outsideControls;
        
    int Level;

    public Transform crashedd;

    public Transform newCameraTarget;

    public Transform Gecici;

    public bool crash;

    /// <summary>
    /// Height of the camera above the target, eased each frame toward 0, 3 or 1.5 depending on the
    /// pitch of crashedd.
    /// </summary>
    public float yukseklik;

    /// <summary>
    /// True when the camera ends the positioning step within 10 units of cameraTarget. Obstacle
    /// rays are cast only then.
    /// </summary>
    bool Bakilsinmi = true;

    bool camera1;

    /// <summary>
    /// Sideways offset factor. It ramps toward +2 or -2 at 2 per second while steering is held and
    /// keeps its value when Horizontal is zero, so from 0 it reaches 2 after one second of right
    /// input.
    /// </summary>
    float degg;
    
			void Start () {
    // Girls must have at least Level+1 children, or GetChild throws. The chosen child is activated
    // and then replaces Girls, so later animator and look-at calls use only that model.
    Level = PlayerPrefs.GetInt("Level");
		Girls.GetChild(Level).gameObject.SetActive (true);
		Girls = Girls.GetChild (Level);
        newCameraTarget = cameraTarget.transform;
        // Quality values 0 to 4 give far planes of 50 to 150 in steps of 25. Any other value
        // leaves the cameras' own far planes in place.
        if (PlayerPrefs.GetInt("Quality")==0)
        {
            aroundCamera.far = 50;
            backCamera.far = 50;
        }
        if (PlayerPrefs.GetInt("Quality") == 1)
        {
            aroundCamera.far = 75;
            backCamera.far = 75;
        }
        if (PlayerPrefs.GetInt("Quality") == 2)
        {
            aroundCamera.far = 100;
            backCamera.far = 100;
        }
        if (PlayerPrefs.GetInt("Quality") == 3)
        {
            aroundCamera.far = 125;
            backCamera.far = 125;
        }
        if (PlayerPrefs.GetInt("Quality") == 4)
        {
            aroundCamera.far = 150;
            backCamera.far = 150;
        }
				outsideControls = ctrlHub.GetComponent<controlHub> (); //Outside controls controlHub ile aktarıyoruz.

        backCamera.enabled = false; //Kameraları kapatıyoruz 3. sahislerin görüntüleri olacak artık.
        aroundCamera.enabled = true;
        currentCamera = aroundCamera;


				// Freezing rotation keeps physics from turning this object if it carries a
				// Rigidbody.
				if ( this.GetComponent <Rigidbody> () ) {
						GetComponent<Rigidbody>().freezeRotation = true;
				}

				currentTargetAngle = Mathf.Lerp(currentTargetAngle, cameraTarget.transform.eulerAngles.z, Time.deltaTime * 0);
				 
				// Starts the camera 4 units behind the target and 1 unit up, so a target at the
				// origin facing +z puts it at (0,1,-4).
				currentCamera.transform.position = -cameraTarget.transform.forward * 4 + cameraTarget.position + new Vector3(0, 1, 0);
				
				currentCamera.transform.position= Vector3.MoveTowards(currentCamera.transform.position, -cameraTarget.transform.forward * 4 + cameraTarget.position +new Vector3(0,1,0) , 20*Time.deltaTime);
		}
    public void CamDegis()
    {
        // Takes effect in the next Update, which re-enables the around camera first, so calling
        // this again switches back.
        camera1 = !camera1;
    }
    void Update () 
		{
        crash = crashedd.GetComponent<pro_bike5_CSharp>().crashed;
        // Both cameras are reset every frame so the around camera is the default.
        backCamera.enabled = false; //Kameraları kapatıyoruz 3. sahislerin görüntüleri olacak artık.
        aroundCamera.enabled = true;
        backCamera.gameObject.SetActive(false);
        aroundCamera.gameObject.SetActive(true);
        currentCamera = aroundCamera;
        x += Input.GetAxis("Mouse X") * xSpeed;
        y -= Input.GetAxis("Mouse Y") * ySpeed;

        y = Mathf.Clamp(y, yMinLimit, yMaxLimit);

        xSmooth = Mathf.SmoothDamp(xSmooth, x, ref xVelocity, smoothTime);
        ySmooth = Mathf.SmoothDamp(ySmooth, y, ref yVelocity, smoothTime);

        // Scroll zoom is proportional to the current distance, so 3 with a scroll of 0.1 becomes
        // 3.3, kept within 2 to 10.
        distance = Mathf.Clamp(distance + Input.GetAxis("Mouse ScrollWheel") * distance, distanceMin, distanceMax);
        Quaternion rotation1 = Quaternion.identity;
        // During normal riding outside scene 2 the view depends on sirala.say. At 2 the field of
        // view narrows slowly to 40 and the camera looks at the girl while Salla plays. At 0 it
        // widens to 65 and looks 2 units ahead of the target, leaned by steering. Other values
        // below 6 look at the girl, and 6 and above look ahead. A crash or scene 2 looks straight
        // at the target.
        if (!crash && Application.loadedLevel!=2)
        {
            if(Motorlar.GetComponent<sirala>().say==2)
            {
                currentCamera.GetComponent<Camera>().fieldOfView = Mathf.MoveTowards(currentCamera.GetComponent<Camera>().fieldOfView, 40, Time.deltaTime*1);
                Girls.GetComponent<Animator>().SetBool("Salla", true);
                rotation1 =Quaternion.LookRotation(Girls.transform.position + Girls.up - currentCamera.transform.position); //Bu sefer bakacağımız cameraTarget nesneni olmayacak.
            }
            else if(Motorlar.GetComponent<sirala>().say==0)
            {
                currentCamera.GetComponent<Camera>().fieldOfView = Mathf.MoveTowards(currentCamera.GetComponent<Camera>().fieldOfView, 65, Time.deltaTime*20);
                rotation1 = Quaternion.LookRotation(cameraTarget.transform.position + cameraTarget.transform.forward * 2 - currentCamera.transform.position + cameraTarget.transform.right * ctrlHub.GetComponent<controlHub>().Horizontal * 1);
                Girls.GetComponent<Animator>().SetBool("Salla", false); 
            
            }
            else if(Motorlar.GetComponent<sirala>().say<6)
            {
                currentCamera.GetComponent<Camera>().fieldOfView = Mathf.MoveTowards(currentCamera.GetComponent<Camera>().fieldOfView, 40, Time.deltaTime * 10);
                rotation1 = Quaternion.LookRotation(Girls.transform.position + Girls.up - currentCamera.transform.position); //Bu sefer bakacağımız cameraTarget nesneni olmayacak.
                            
            }
            else
            {
                rotation1 = Quaternion.LookRotation(cameraTarget.transform.position + cameraTarget.transform.forward * 2 - currentCamera.transform.position + cameraTarget.transform.right * ctrlHub.GetComponent<controlHub>().Horizontal * 1);
            }
        }
        else
        {
            rotation1 = Quaternion.LookRotation(cameraTarget.transform.position - currentCamera.transform.position);
        }
				// The turn rate grows with speed, so at bikeSpeed 30 the factor is 3 per second.
				currentCamera.transform.rotation = Quaternion.Slerp (currentCamera.transform.rotation, rotation1, (1 + crashedd.GetComponent<pro_bike5_CSharp>().bikeSpeed / 15)*Time.deltaTime); //Kamera dönüşünü smooth yapıyoruz.
        // localEulerAngles.x runs from 0 to 360, so 270 to 350 means -90 to -10 degrees and eases
        // the height to 0. A pitch of 10 to 90 eases it to 3, and near level it eases to 1.5.
        if(crashedd.transform.localEulerAngles.x<350 && crashedd.transform.localEulerAngles.x>270)
        {
            yukseklik = Mathf.Lerp(yukseklik, 0, 3 * Time.deltaTime);
        }
        else if(crashedd.transform.localEulerAngles.x<90 && crashedd.transform.localEulerAngles.x>10)
        {
            yukseklik = Mathf.Lerp(yukseklik, 3, 3 * Time.deltaTime);
        }
        else
        {
            yukseklik = Mathf.Lerp(yukseklik, 1.5f, 3 * Time.deltaTime);
        }
        if(ctrlHub.GetComponent<controlHub>().Horizontal>0)
        {
            degg = Mathf.MoveTowards(degg, 2, 2 * Time.deltaTime);
        }
        else if(ctrlHub.GetComponent<controlHub>().Horizontal < 0)
        {
            degg = Mathf.MoveTowards(degg, -2, 2 * Time.deltaTime);
        }
         // Beyond 10 units the camera jumps straight to the chase point; within 10 it moves there
         // at 35 units per second. The chase point is 2 + bikeSpeed/60 behind crashedd (3 at speed
         // 60), shifted sideways by degg, and raised by the vertical part of crashedd's forward
         // times 3 plus yukseklik. The two MoveTowards branches flip the half-up term so either
         // side lifts the camera by |degg|/2.
         if(Vector3.Distance(currentCamera.transform.position, cameraTarget.transform.position)>10)
         {
             currentCamera.transform.position = (cameraTarget.transform.right - Vector3.up / 2) * degg - crashedd.transform.forward * (2 + crashedd.GetComponent<pro_bike5_CSharp>().bikeSpeed / 60)+ cameraTarget.transform.position + new Vector3(0, crashedd.transform.forward.y * 3, 0) + new Vector3(0, yukseklik, 0);    
         }
         else if(degg<0)
         {
             currentCamera.transform.position = Vector3.MoveTowards(currentCamera.transform.position,(cameraTarget.transform.right - Vector3.up / 2) * degg - crashedd.transform.forward * (2 + crashedd.GetComponent<pro_bike5_CSharp>().bikeSpeed / 60) + cameraTarget.transform.position + new Vector3(0, crashedd.transform.forward.y*3, 0) + new Vector3(0, yukseklik, 0),35*Time.deltaTime);
         }
         else
         {
             currentCamera.transform.position = Vector3.MoveTowards(currentCamera.transform.position,(cameraTarget.transform.right + Vector3.up / 2) * degg - crashedd.transform.forward * (2 + crashedd.GetComponent<pro_bike5_CSharp>().bikeSpeed / 60) + cameraTarget.transform.position + new Vector3(0, crashedd.transform.forward.y * 3, 0) + new Vector3(0, yukseklik, 0),35*Time.deltaTime);
         }
         if(Vector3.Distance(currentCamera.transform.position, cameraTarget.transform.position)<10)
         {
             Bakilsinmi = true;
         }
         else
         {
             Bakilsinmi = false;
         }
        
        if(Bakilsinmi)
        {
        RaycastHit shot;  //Kamera arkasında bir engel varsa kamera engelin önüne gelsin ve engel yön olmasın.

        // Six 1-unit rays on the Default layer run along the camera's axes. Each hit places the
        // camera 0.8 units back from the hit point, and later rays override earlier ones.
        if (Physics.Raycast(aroundCamera.transform.position, aroundCamera.transform.forward, out shot, 1, 1))
        {
            currentCamera.transform.position = shot.point - aroundCamera.transform.forward * .8f;
        }
        if (Physics.Raycast(aroundCamera.transform.position, -aroundCamera.transform.forward, out shot, 1, 1))
        {
            currentCamera.transform.position = shot.point + aroundCamera.transform.forward * .8f;
        }
        if (Physics.Raycast(aroundCamera.transform.position, aroundCamera.transform.right, out shot, 1, 1))
        {
            currentCamera.transform.position = shot.point - aroundCamera.transform.right * .8f;
        }
        if (Physics.Raycast(aroundCamera.transform.position, -aroundCamera.transform.right, out shot, 1, 1))
        {
            currentCamera.transform.position = shot.point + aroundCamera.transform.right * .8f;
        }
        if (Physics.Raycast(aroundCamera.transform.position, aroundCamera.transform.up, out shot, 1, 1))
        {
            currentCamera.transform.position = shot.point - aroundCamera.transform.up * .8f;
        }
        if (Physics.Raycast(aroundCamera.transform.position, -aroundCamera.transform.up, out shot, 1, 1))
        {
            currentCamera.transform.position = shot.point + aroundCamera.transform.up * .8f;
        }
        }

        // MinVelocity follows speed with the sign flipped, so bikeSpeed 40 gives -1.
        transform.GetChild(0).GetComponent<AmplifyMotionEffect>().MinVelocity = crashedd.GetComponent<pro_bike5_CSharp>().bikeSpeed/-40;
        
        if(camera1)
        {
            currentCamera = backCamera;
            backCamera.enabled = true;
            backCamera.gameObject.SetActive(true);
            aroundCamera.gameObject.SetActive(false);
            // Eases the back camera's local rotation toward 16 and 45 degrees about x and y at 20
            // degrees per second, keeping z.
            currentCamera.transform.localEulerAngles = Vector3.MoveTowards(currentCamera.transform.localEulerAngles, new Vector3(16, 45, currentCamera.transform.localEulerAngles.z), 20 * Time.deltaTime);
            
        }
        
    
		
		}
}
