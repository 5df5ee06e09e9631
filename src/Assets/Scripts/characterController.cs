/*
 * Drives the player character. Each frame while health lasts, on Windows platforms, it reads the
 * keyboard and mouse and moves the character inside fixed bounds, dragging the camera along once
 * the character strays past a set distance. It also turns the character toward a world-space
 * pointer and fires bullets at a capped rate. Trigger contacts with tagged objects change health,
 * ammo and two step counters, and speed and scale pickups trade walking speed and fire rate
 * against body and bullet size. A meeting counter raised from outside picks lines of speech that
 * are hidden again after a set number of frames, and at zero health the script disables itself,
 * shows the game-over object and freezes time.
 */
using UnityEngine;

public class characterController : MonoBehaviour
{
    /// <summary>
    /// Moved onto the character and activated when health reaches zero.
    /// </summary>
    public GameObject gameOverObject;
    //-------------------------------------------------------------------
    private GuiManager GuiManagerScript;
    /// <summary>
    /// Taken from this same GameObject in Awake.
    /// </summary>
    private enemySpawner enemyGeneratorScript;
    //-------------------------------------------------------------------
    private Transform cameraTransform;
    public Material charaacterMainMaterial;
    /// <summary>
    /// Switched on, along with triggerGameObject, by foodInfection.
    /// </summary>
    public GameObject haloGameObject;
    public GameObject triggerGameObject;
    /// <summary>
    /// Repositioned beside the character every Update; its cloud renderer is shown and hidden
    /// together with the text.
    /// </summary>
    public GameObject characterTextObject;
    public GameObject characterTextObjectCloud;
    private TextMesh characterTextObjectmesh;
    /// <summary>
    /// Starts false; firing in pcType1 requires it, and only foodInfection sets it.
    /// </summary>
    private bool canFire;
    /// <summary>
    /// Raised by enemyCounter; characterDialog picks a line when it equals one of its case values.
    /// </summary>
    public int numberOfEnemyMeets;
    /// <summary>
    /// A frame number from Time.frameCount, not a time in seconds.
    /// </summary>
    private int lastTimeCharacterTextChanged;
    /// <summary>
    /// Number of frames a spoken line stays visible after its last refresh.
    /// </summary>
    public int CharactertextLifeTime;
    //-------------------------------------------------------------------
    public float Speed;//===============speed
    public float ConstSpeed;//----------constant speed
    /// <summary>
    /// x is the lower bound and y the upper bound, both checked before a step, so the character can
    /// end up to one Speed step past a bound.
    /// </summary>
    public Vector2 xMinAndMax; //-------x axis annimation restriction
    public Vector2 yMinAndMax; //-------y axe annimation restriction
    /// <summary>
    /// Per-axis offset between character and camera at which the camera starts moving with the
    /// character.
    /// </summary>
    public Vector2 CameraMaxDistance; //camera Max distance from character
    //------------------
    public float walkingSpeed;//--------walking speed
    private Vector3 walkingDirection;//-direction of the walking 
    //------------------
    private bool ifInMobileModeIsMoving;
    private int InMobileModeIsMovingTouchNest;
    public float touchCoordinates;
    //-------------------------------------------------------------------
    private Transform newBullet;//------Transform of bullet recently fired 
    public Transform BulletRefrence;//--refrence for bullets fired 
    /// <summary>
    /// Multiplies each new bullet's prefab scale; starts at 1 and is rescaled by foodScaling to
    /// follow the character's width.
    /// </summary>
    private float bulletScaleFinalConst;//---to alter bullet max-scale
    //------------------
    public float BulletVelocity;//------velocitiy of the bullet fired
    /// <summary>
    /// Shots per second; bulletFiringTimeCalculator keeps it at 1 or more.
    /// </summary>
    public float bulletFireRate;//------rate of fire
    /// <summary>
    /// Seconds between shots, always 1 / bulletFireRate.
    /// </summary>
    private float bulletFireTime;//-----alter bullet fire time
    /// <summary>
    /// Time.time of the last shot; it starts at 0, so the first shot is allowed once the interval
    /// has passed since the game began.
    /// </summary>
    private float lastTimeBulletWasFired;//
    public Transform MousePointer;//----Mouse pointer transform
    public GameObject cameraObject;//---Main camera GameObject
    //------------------
    private float cameraSize;//---------main camera orthographike size
    private float aspectRatio;
    private float currentWidth;
    /// <summary>
    /// Half the visible width: cameraSize times the aspect ratio.
    /// </summary>
    private float currentXLength;//-----main camera X Length
    //------------------
    private Vector3 characterRotationVector;//rotation vector
    /// <summary>
    /// Degrees from +x, measured counter-clockwise over the full 0 to 360 range.
    /// </summary>
    private float characterRotationAngle;//be the angle between the character and mouse

    //-------------------

    private float gameStartTime;

    /// <summary>
    /// Loses 10 per enemy contact; reaching 0 ends the game in Update.
    /// </summary>
    public float Hp;
    public float HpMax;
    public float Ammo;
    /// <summary>
    /// Grows by 0.1 per second alive, since deltaTime is in seconds.
    /// </summary>
    public float Score;
    private TrailRenderer trail;
    public AudioClip firingAudioClip;
    //---
    public Vector2 minAndMaxOfXAxis;
    /// <summary>
    /// Step counter kept between minAndMaxOfXAxis.x and .y; speed food lowers it and scaler food
    /// raises it.
    /// </summary>
    public int XaxisAmount;
    /// <summary>
    /// Copy of XaxisAmount taken at the end of each Update.
    /// </summary>
    private int previouseFrameXaxisAmount;
    /// <summary>
    /// Amounts one food step adds to or removes from character scale, bullet scale, speed and fire
    /// rate.
    /// </summary>
    public float scaleFoodEffectOnScale;
    public float scaleFoodEffectOnBulletScale;
    public float speedFoodEffectOnWalkingSpeed;
    public float speedFoodEffectOnFiringRate;
    //---
    public Vector2 minAndMaxOfYAxis;
    /// <summary>
    /// Step counter kept between minAndMaxOfYAxis.x and .y; health food raises it and ability food
    /// lowers it.
    /// </summary>
    public int YaxisAmount;
    private int previouseFrameYaxisAmount;
    //-Spirit Matrial Arrays-//
    public Material[] animationArray3 = new Material[7];
    public Material[] animationArray2 = new Material[7];
    public Material[] animationArray1 = new Material[7];
    public Material[] animationArray0 = new Material[7];
    public Material[] animationArray_1 = new Material[7];
    public Material[] animationArray_2 = new Material[7];
    public Material[] animationArray_3 = new Material[7];
    //--enemy
    public Material[] EanimationArray3 = new Material[7];
    public Material[] EanimationArray2 = new Material[7];
    public Material[] EanimationArray1 = new Material[7];
    public Material[] EanimationArray0 = new Material[7];
    public Material[] EanimationArray_1 = new Material[7];
    public Material[] EanimationArray_2 = new Material[7];
    public Material[] EanimationArray_3 = new Material[7];


    //===============array sets
    public characterController()//===============================initializing
    {
        // These defaults are set at construction; Unity then applies serialized Inspector values,
        // which may replace the public ones.
        bulletScaleFinalConst = 1f;
        cameraSize = 20f;
        Hp = 300;
        HpMax = 300;
        Ammo = 1000f;
        //---
        scaleFoodEffectOnScale = 0.75f;
        scaleFoodEffectOnBulletScale = 0.5f;
        speedFoodEffectOnWalkingSpeed = 0.5f;
        speedFoodEffectOnFiringRate = 1.0f;
    }

    public void bulletFiringTimeCalculator()//==============================firing rate calculator
    {
        // Converts a rate into an interval and clamps rates below 1 to 1, so the interval never
        // exceeds one second. For example, rate 4 gives 0.25 s, while rate 0.5 or -1 is reset to 1
        // and gives 1 s.
        if (bulletFireRate >= 1)
        {
            bulletFireTime = 1.0f / bulletFireRate;
        }
        else
        {
            bulletFireRate = 1;
            bulletFireTime = 1.0f / bulletFireRate;
        }
    }

    public void Awake()//---------------------------calling scripts, computating values
    {

        // On any other platform nothing below runs, so the camera, text mesh and fire interval
        // stay unset.
        if ((Application.platform == RuntimePlatform.WindowsEditor) || (Application.platform == RuntimePlatform.WindowsPlayer) || (Application.platform == RuntimePlatform.Android))
        {
            //=========================To call scripts
            GuiManagerScript = (GuiManager)gameObject.GetComponent(typeof(GuiManager));
            enemyGeneratorScript = (enemySpawner)gameObject.GetComponent(typeof(enemySpawner));
            // The camera is located by its object name, so the scene must contain an object called
            // "Main Camera".
            cameraTransform = GameObject.Find("Main Camera").transform;
            characterTextObjectmesh = characterTextObject.GetComponent<TextMesh>();
            //===================
            cameraSize = cameraObject.camera.orthographicSize;
            // The aspect is forced to 16:9 before it is read, so with size 20 the half-width is
            // about 35.56 whatever the screen shape.
            cameraObject.camera.aspect = 1.7777777f;
            aspectRatio = cameraObject.camera.aspect;
            currentXLength = cameraSize * aspectRatio;
            //==========================
            bulletFiringTimeCalculator();
            //==========================
            gameStartTime = Time.time;
            trail = GetComponent<TrailRenderer>();
            //==========================
            audio.clip = firingAudioClip;
        }
    }

    public void mousePositioning()//create character's mouse pointer
    {
        // Maps the mouse's screen fraction onto the camera's visible rectangle: at mid-screen x
        // the pointer sits at camera x, and at the right edge at camera x + currentXLength. Only x
        // and y change; z is kept.
        if( (Application.platform == RuntimePlatform.WindowsEditor) || (Application.platform == RuntimePlatform.WindowsPlayer))
        {
            //--x-
            MousePointer.position = new Vector3(cameraTransform.position.x + (currentXLength * 2 * (Input.mousePosition.x / Screen.width)) - currentXLength, MousePointer.position.y, MousePointer.position.z);
            //--y-
            MousePointer.position = new Vector3(MousePointer.position.x, cameraTransform.position.y + (cameraSize * 2 * (Input.mousePosition.y / Screen.height)) - cameraSize, MousePointer.position.z);
        }
        
    }

    public void characterRotation()//--sets character rotation based on mouse position
    {
        characterRotationVector = MousePointer.position - transform.position;

        // Vector3.Angle returns an unsigned 0 to 180 value, so vectors below the x-axis are
        // mirrored to 360 minus it. For example, (0, -1) gives 90, which becomes 270.
        if (characterRotationVector.y >= 0)
        {
            characterRotationAngle = Vector3.Angle(characterRotationVector, new Vector3(1, 0, 0));
        }
        else
        {
            characterRotationAngle = 360-Vector3.Angle(characterRotationVector, new Vector3(1, 0, 0));
        }
        //the angle of rotation, based on x-axis
        Quaternion rotation = transform.rotation;
        // Only the z Euler angle is replaced, so the character spins in the screen plane and keeps
        // its other rotations.
        Vector3 euler = rotation.eulerAngles;
        euler.z = characterRotationAngle;
        rotation.eulerAngles = euler;
        transform.rotation = rotation;
    }

   public void Update()//---------------------------------main part of code-wake up
   {
        // The offset grows with the character's x scale so the text clears the body as it grows.
        characterTextObject.transform.position = transform.position + new Vector3(((transform.localScale.x)*1.15f), transform.localScale.x , -1);
        if (Hp <= 0)
        {
            // Disabling the component stops later Update calls, and timeScale 0 halts everything
            // driven by time.
            enabled = false;
            characterTextObjectmesh.text = "AauGhh..GH...";
            lastTimeCharacterTextChanged = Time.frameCount;
            characterTextObjectCloud.renderer.enabled = true;
            gameOverObject.transform.position = transform.position;
            // Depth is forced to -9 whatever the character's z is.
            gameOverObject.transform.position = new Vector3(gameOverObject.transform.position.x, gameOverObject.transform.position.y, -9);
            gameOverObject.active = true;
            Time.timeScale = 0;
        }
        else
        {
            // Score is only added while health is above zero.
            Score = Score + 0.1f * Time.deltaTime;
        }
        if ( (Application.platform == RuntimePlatform.WindowsEditor) || (Application.platform == RuntimePlatform.WindowsPlayer) )
        {
            // Repeats the health check because the death branch above may have run this same
            // frame, and it stops input and dialog after death.
            if (Hp > 0)
            {
                pcType1();
                characterDialog();
            }
        }
        previouseFrameXaxisAmount = XaxisAmount;
   }
   //----------------------------------------------------
   //========================WINDOWS===============control style 1
   public void pcType1()
   {
        // The pointer is placed before rotation so the aim vector used for facing and for bullets
        // is this frame's.
        audiopanSetter();
        mousePositioning();
        characterRotation();
        //-----------------------------UP
        if (Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W))//-----------up
        {
            // The bound is checked on the current position. The camera moves by the same Speed
            // only when the new position would be at least CameraMaxDistance.y from it, which
            // holds the offset steady. For example, with camera at 0, character at 4.5, Speed 1
            // and limit 5, |5.5| ≥ 5, so the camera moves to 1 and the character to 5.5.
            if (yMinAndMax.y > transform.position.y)
            {
                if ((Mathf.Abs((transform.position.y + Speed) - cameraTransform.position.y) >= CameraMaxDistance.y))
                {
                    cameraTransform.position = new Vector3(cameraTransform.position.x, cameraTransform.position.y + Speed, cameraTransform.position.z);
                }
                transform.position = new Vector3(transform.position.x, transform.position.y + Speed, transform.position.z);
            }
        }//-----------------------------DOWN
        if (Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.S))
        {
            // Mirror of the up case, using the lower y bound.
            if (yMinAndMax.x < transform.position.y)
            {
                if ((Mathf.Abs((transform.position.y - Speed) - cameraTransform.position.y) >= CameraMaxDistance.y))
                {
                    cameraTransform.position = new Vector3(cameraTransform.position.x, cameraTransform.position.y - Speed, cameraTransform.position.z);
                }
                transform.position = new Vector3(transform.position.x, transform.position.y - Speed, transform.position.z);
            }
        }//-----------------------------RIGHT
        if (Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D))
        {
            // Same rule on the x-axis with the upper x bound; the left case below uses the lower
            // bound.
            if (xMinAndMax.y > transform.position.x)
            {
                if ((Mathf.Abs((transform.position.x + Speed) - cameraTransform.position.x) >= CameraMaxDistance.x))
                {
                cameraTransform.position = new Vector3(cameraTransform.position.x + Speed, cameraTransform.position.y, cameraTransform.position.z);
                }
            transform.position = new Vector3(transform.position.x + Speed, transform.position.y, transform.position.z);
            }

        }//-----------------------------LEFT
        if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A))
        {
            if (xMinAndMax.x < transform.position.x)
            {
                if ((Mathf.Abs((transform.position.x - Speed) - cameraTransform.position.x) >= CameraMaxDistance.x))
                {
                cameraTransform.position = new Vector3(cameraTransform.position.x - Speed, cameraTransform.position.y, cameraTransform.position.z);
                }
            transform.position = new Vector3(transform.position.x - Speed, transform.position.y, transform.position.z);
            }
            
        }//-----------------------------FIRE
        // Held Fire1 repeats, but a shot needs canFire, ammo left, and at least bulletFireTime
        // elapsed. With a 0.25 s interval and a last shot at 10.0, the next one can come no
        // earlier than 10.25.
        if ((Input.GetButton("Fire1")) && (canFire==true))//=======================================FIRE BULLETS HERE
        {
            if ((Ammo > 0) && ((Time.time - lastTimeBulletWasFired) >= bulletFireTime))
            {
                newBullet = (Transform)Instantiate(BulletRefrence, transform.position, transform.rotation);
                // The prefab scale is multiplied by the running bullet factor, and the trail width
                // is then matched to the bullet's new x scale.
                newBullet.transform.localScale = newBullet.transform.localScale * bulletScaleFinalConst;
                newBullet.gameObject.GetComponent<TrailRenderer>().startWidth = newBullet.transform.localScale.x;
                // Normalizing keeps bullet speed equal to BulletVelocity whatever the pointer
                // distance; the prefab must carry a rigidbody.
                newBullet.rigidbody.velocity = characterRotationVector.normalized * BulletVelocity;
                lastTimeBulletWasFired = Time.time;
                Ammo = Ammo - 1;
                firingSoundPlay();
            }
        }
    }
    //========================collision task
    public void OnTriggerEnter(Collider coll)
    {
        // Tags are compared as exact strings, and an object whose tag matches none of them is left
        // alone.
        if (coll.tag=="enemy")
        {
            Destroy(coll.gameObject);
            Hp = Hp - 10;
        }
        else if(coll.tag == "food_ammo")
        {
            // Ammo gained scales with the pickup's x scale: scale 0.5 gives 500.
            Ammo = Ammo + 1000 * coll.transform.localScale.x;
            Destroy(coll.gameObject);
        }
        else if (coll.tag == "food_speed")
        {
            // Effects apply only while XaxisAmount is above its minimum, but the pickup is
            // destroyed either way. One step raises speed and fire rate and shrinks the character.
            if (minAndMaxOfXAxis.x < XaxisAmount)
            {
                foodSpeeding(1, coll);
                foodScaling(-1, coll);
                XaxisAmount = XaxisAmount - 1;
            }
            Destroy(coll.gameObject);
        }
        else if (coll.tag == "food_scaler")
        {
            // Opposite step: slower, lower fire rate, larger body and bullets, allowed only below
            // the maximum.
            if (minAndMaxOfXAxis.y > XaxisAmount)
            {
            foodSpeeding(-1, coll);
            foodScaling(1, coll);
            XaxisAmount = XaxisAmount + 1;
            }
            Destroy(coll.gameObject);
        }
        else if (coll.tag == "food_health")
        {
            // Health and ability pickups change only the Y counter here.
            if (minAndMaxOfYAxis.y > YaxisAmount)
            {
                YaxisAmount = YaxisAmount + 1;
            }
            Destroy(coll.gameObject);
        }
        else if (coll.tag == "food_ability")
        {
            if (minAndMaxOfYAxis.x < YaxisAmount)
            {
                YaxisAmount = YaxisAmount - 1;
            }
            Destroy(coll.gameObject);
        }
        else if (coll.tag == "food_infection")
        {
            // Infection enables firing, the halo and spawning, and doubles Speed on every pickup.
            foodInfection();
            Destroy(coll.gameObject);
        }
    }
    //-----------------------------character Dialog
    public void characterDialog()
    {
        // Matches only when ammo is exactly 40.
        if (Ammo == 40)
        {
            characterTextObjectmesh.text = "i need ammo";
            lastTimeCharacterTextChanged = Time.frameCount;
            characterTextObjectCloud.renderer.enabled = true;
        }
        // This runs every frame, so while the count stays on a case value the timestamp is
        // refreshed each frame. The line then stays up until the count moves on, plus
        // CharactertextLifeTime frames.
        switch(numberOfEnemyMeets){

            case 1:
            {
                characterTextObjectmesh.text = "what?? zombies?";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 5:
            {
                characterTextObjectmesh.text = "i should kill them";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 11:
            {
                characterTextObjectmesh.text = "noo jane! no :((";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 16:
            {
                characterTextObjectmesh.text = "guys...it's me!hey!";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 26:
            {
                characterTextObjectmesh.text = "what's wrong with you?";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 38:
            {
                characterTextObjectmesh.text = "hey! stop it! stop!";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 47:
            {
                characterTextObjectmesh.text = "anyone hear me?";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 56:
            {
                characterTextObjectmesh.text = "they're all Sick...";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 66:
            {
                characterTextObjectmesh.text = "mom...it's not you!";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 77:
            {
                characterTextObjectmesh.text = "i don't wanna die";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 83:
            {
                characterTextObjectmesh.text = "you die....DIE";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 89:
            {
                characterTextObjectmesh.text = "sorry matt...sorry";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 95:
            {
                characterTextObjectmesh.text = ":((";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 99:
            {
                characterTextObjectmesh.text = ":(((";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 105:
            {
                characterTextObjectmesh.text = ";((((";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 111:
            {
                characterTextObjectmesh.text = ";((((";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 132:
            {
                characterTextObjectmesh.text = "ok,LET'S FINISH THIS!";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 143:
            {
                characterTextObjectmesh.text = ">:(";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 149:
            {
                characterTextObjectmesh.text = ">:((";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 155:
            {
                characterTextObjectmesh.text = ">:(((";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 175:
            {
                characterTextObjectmesh.text = "daddy,mom...bro...";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 187:
            {
                characterTextObjectmesh.text = "jane, ,matt..";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 197:
            {
                characterTextObjectmesh.text = "kim, and you!";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 206:
            {
                characterTextObjectmesh.text = "yes...YOU!";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 214:
            {
                characterTextObjectmesh.text = "i'll kill you all";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 230:
            {
                characterTextObjectmesh.text = "shit!!!damn it!";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 240:
            {
                characterTextObjectmesh.text = "they're too many..";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 258:
            {
                characterTextObjectmesh.text = "more coming!";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 280:
            {
                characterTextObjectmesh.text = "one shot,one kill";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 300:
            {
                characterTextObjectmesh.text = "i'm not going to die";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
            case 320:
            {
                characterTextObjectmesh.text = "i killed my friends:((";
                lastTimeCharacterTextChanged = Time.frameCount;
                characterTextObjectCloud.renderer.enabled = true;
                break;
            }
        }
        // Hides the text once enough frames have passed. With lifetime 120 and a last change at
        // frame 1000, it is hidden from frame 1120.
        if (CharactertextLifeTime <= Time.frameCount - lastTimeCharacterTextChanged)
        {
            characterTextObjectmesh.text = string.Empty;
            characterTextObjectCloud.renderer.enabled = false;
        }
    }
//==============================ground Food effects
    public void foodScaling(int scalingConst, Collider coll)//for food scaling
    {
        // scalingConst +1 grows and -1 shrinks both x and y by scaleFoodEffectOnScale.
        transform.localScale=new Vector3(transform.localScale.x + (scalingConst * scaleFoodEffectOnScale), transform.localScale.y, transform.localScale.z); ;//scaler food scalingConst=+1 && sizePluser scalingConst=-1
        transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + (scalingConst * scaleFoodEffectOnScale), transform.localScale.z);
        //---
        bulletScaleFinalConst = (bulletScaleFinalConst * (transform.localScale.x)) / (transform.localScale.x -(scalingConst * scaleFoodEffectOnScale));
    }

    public void foodSpeeding(int scalingConst, Collider coll)//for food walking speed
    {
        // With the defaults, one +1 step adds 0.5 to Speed and 1 shot per second to the fire rate,
        // and the interval is recomputed. From rate 2, two -1 steps give 1 and then 0, which is
        // clamped back to 1.
        Speed = Speed + (scalingConst * speedFoodEffectOnWalkingSpeed);
        bulletFireRate = bulletFireRate + (scalingConst * speedFoodEffectOnFiringRate);
        bulletFiringTimeCalculator();
    }

    public void foodAbility()
    {

    }

    public void foodHealth(bool increaseOrDecrease)
    {
        // Hp is not limited to HpMax here.
        if (increaseOrDecrease == true)
        {
            Hp = Hp + 75;
        }
        else if(increaseOrDecrease == false)
        {
            Hp = Hp - 75;
        }
    }

    public void foodInfection()//------------------making character infected
    {
        // Besides local changes, this sets static flags on GuiManager, enemySpawner and
        // musicManager. The cloud renderer is not enabled, so the text shows without its cloud.
        canFire = true;//---------
        haloGameObject.active = true;
        triggerGameObject.active = true;
        characterTextObjectmesh.text = "my birthday GUESTS!";
        lastTimeCharacterTextChanged = Time.frameCount;
        GuiManager.ifShowAntThing = true;
        enemySpawner.ifGenerate = true;//---------
        musicManager.ifplay = true;//---------
        
        renderer.material = charaacterMainMaterial;
        // Doubling compounds, so two infections give four times the starting speed.
        Speed = Speed * 2;
    }
    //-------------------------------------Audio
    public void firingSoundPlay()
    {
        audio.Play();
    }
    //-------------------------------------audio pan set
    public void audiopanSetter()
    {
        // Pans the firing sound by horizontal position: x = 6.25 gives 0.5, and x in -12.5 to 12.5
        // spans -1 to 1.
        audio.pan = transform.position.x / 12.5f;
    }
    //-------------------------------------animation
    public void animationSetter()
    {
    }
    //-------------something
    public void backgroundAnimationChanger()
    {
    }
}
