/*
 * Runs the player of an endless runner: Awake shows one of three meshes according to the saved
 * "PlayerTexture" choice and sets the run speed, and Start collects the game manager, audio,
 * camera and animation references. Each Update, only in the GameStart state and while unpaused,
 * reads touches (right half jumps, left half rolls, any release ends the roll), applies gravity,
 * moves the CharacterController, and ends the run after the third hit or a fall below the camera's
 * DiePoint. OnTriggerEnter sorts contacts by tag: without the tornado or boost power-up a side hit
 * adds to life and locks controls, with either power-up most obstacles and enemies are broken or
 * killed instead, and contacts from above stomp enemies. Other scripts drive power-ups, speed and
 * counters through the public properties, and daily-challenge progress is kept in PlayerPrefs
 * between sessions.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player object must carry a CharacterController and children named "AllPlayerSprite",
/// "Tornado" and "RollTrailRender". The scene needs objects named GameManager, AudioManager and
/// Playerpuff, a main camera with a DiePoint child, and objects tagged PlayerMeshTag and
/// AnimObject, because Awake and Start look each of these up by name or tag.
/// </summary>
public class PlayerScript : MonoBehaviour {
	/// <summary>
	/// Counts defeated enemies, whether stomped or run through under tornado or boost; it is raised
	/// in the enemy branches of OnTriggerEnter, which also call gameManagerPower.CheckMission, and
	/// other scripts read it through LukaDead.
	/// </summary>
	int lukaDeadHitCount;
	/// <summary>
	/// Raised each time the player passes a trigger tagged SmallBrCount; the next field does the
	/// same for LargeBrSpCount, and both are exposed by properties.
	/// </summary>
	int smallbrCount;
	int largebrCount;
	/// <summary>
	/// Velocity in units per second. x is the forward speed, copied from playerRunSpeed when
	/// triggerSpeed is set; y is the vertical speed, set by jumps and bounces and lowered by
	/// gravity every frame. Update scales it by Time.deltaTime before moving.
	/// </summary>
	private Vector3 moveDirection = Vector3.zero;
	/// <summary>
	/// Forward speed in units per second. Awake replaces it with 53 after three speed upgrades and
	/// then adds the saved Mission18 value; it only reaches moveDirection.x when triggerSpeed is
	/// set.
	/// </summary>
	public float playerRunSpeed = 40.0f;		
	/// <summary>
	/// Upward speed a jump starts with; with gravity at 370 the default jump peaks after about 120
	/// / 370 ≈ 0.32 seconds.
	/// </summary>
	public float playerJumpHeight = 120.0f;		
	/// <summary>
	/// Downward acceleration in units per second squared; JumpTouch writes 370 back on every jump,
	/// so a value set elsewhere only lasts until the next jump.
	/// </summary>
	public float gravity =370.0f;
	/// <summary>
	/// One-shot flag: while true, the next running Update copies playerRunSpeed into
	/// moveDirection.x and clears the flag, so a new run speed needs TriggerSpeed = true, or a
	/// direct write to PlayerMoveDirectionX, before it takes effect.
	/// </summary>
	private bool triggerSpeed = true;			
	/// <summary>
	/// Gates all touch handling and the ground run animation in Update; most damaging hits clear
	/// it, and the ActivateTornado setter or the AllowControls property sets it again.
	/// </summary>
	private bool allowControls = true;			
	/// <summary>
	/// Cached in Start; the result of its Move decides isGrounded, which resets the air-jump count
	/// and gates jumping.
	/// </summary>
	private CharacterController player;			
	
	public Animation myAnim;					
	private Transform myTransform;				
	
	private GameState gameManagerState;			
	private PowerUpManager gameManagerPower;	
	private ScoreManager gameManagerScore;		
	public bool jumpEnable;						
	private GameObject playerMesh;
	private bool allowRoll;						
	/// <summary>
	/// Set once a roll has started its sprite or Roll crossfade, so a held touch does not restart
	/// it every frame; releasing the touch, or switching off double jump or boost, clears it.
	/// </summary>
	private bool spritePlayed;					
	private GameObject kidTrailRenderer;		//Variable used to store the kid trail render
	private GameObject gameManagerGo;			
	private RaycastHit hit;
	/// <summary>
	/// Chooses between the "jump" and "jumpRol" clips; UnityEngine.Random.Range with int bounds
	/// excludes the upper bound, so Range(0, 2) yields only 0 or 1.
	/// </summary>
	private int selectJumpAnim;					//Variable used to play the jump animation
	private PackedSprite tornadoAnim;			//Variable used to play the tornado sprite animation
	private PackedSprite jumpPuffSpriteAnim;	
	/// <summary>
	/// Tornado power-up state. While it is true the mesh is hidden behind the tornado sprite, side
	/// hits kill enemies instead of costing life, and Update does not crossfade the run animation.
	/// </summary>
	private bool activateTornado;				
	/// <summary>
	/// True from the frame a left-half touch begins until any touch ends. It picks the Roll clip in
	/// Update, and it lets the player pass CubeObstacle and HoopuFire triggers unharmed, because
	/// those branches require it to be false.
	/// </summary>
	private bool rolling;						
	private bool standTornadoPlayed;													
	private bool activateMagnet;				
	public GameObject jumpPuff;					
	public GameObject magnetInHand;				
	public GameObject[] magnetINHandNewChar;
	/// <summary>
	/// Snapshot of playerRunSpeed taken at each damaging hit and exposed through PlayerOldSpeed.
	/// </summary>
	public float playerOldSpeed;				
	private Animation cameraAnimation;			
	private bool tornadoRollPlayed;				
	public bool activateBoost;					
	/// <summary>
	/// Camera child whose height acts as the fall limit: once the player's y drops below it, Update
	/// ends the run.
	/// </summary>
	private Transform diePoint;					
	public ClickManagerHUD clickManagerHud;		
	/// <summary>
	/// Latched true at game over, so Update stops moving the player and the game-over sound and HUD
	/// fire only once.
	/// </summary>
	private bool gameOver;						
	/// <summary>
	/// Number of jumps made while double jump is allowed. Update resets it to 0 whenever the
	/// controller is grounded, and JumpTouch refuses a jump once it reaches 2.
	/// </summary>
	private int dubleJumpEnable;				
	private bool allowDubleJump;				
	/// <summary>
	/// While true, OnTriggerEnter skips every obstacle and enemy tag, so a player already in a hit
	/// reaction cannot be hit again. A BoostJumpTrigger contact clears it, and other scripts can
	/// clear it through this public field.
	/// </summary>
	public bool hitwithObstacle;				
	/// <summary>
	/// Counts damaging hits up from 0; it does not count lives left. Update ends the run when it
	/// reaches 3, and the hit branches skip their hit clip at that point.
	/// </summary>
	public int life;							
	private AudiomanagerScript audiomanagerScriptReff;	
	private ObstacleEntryScript obstacleEntryScript;	
	public Texture[] PlayerTextureArray; 				
	public GameObject textmest;							
	public GameObject Shadow;
	public GameObject LeftFingerObj;
	public GameObject RightFingerObj;
	public GameObject JumpOverBericadeText;
	public GameObject JumpOverLukaText;
	public GameObject CatchRopePanel;
	public GameObject RopeObstaclePanel;
	private bool vibrate;								
	ManageDailyMissions manageDailyMissionsScriptReff;  
	public UILabel DeailyChallangeLable;
	/// <summary>
	/// Daily-challenge position, loaded from the "IndexVal" pref in Start; each collected challenge
	/// token advances it by one and writes it back.
	/// </summary>
	private int indexforDailyCharArray;
	/// <summary>
	/// Position the challenge label's root is moved to when a token is collected and when the
	/// challenge completes.
	/// </summary>
	private Vector3 dailyChallangeResetPos;
	/// <summary>
	/// System.DayOfWeek cast to int, so Sunday is 0 and Saturday is 6; it is captured once in
	/// Start, so the reward goes to the day the run began.
	/// </summary>
	private int weakDayforDailyreward;
	/// <summary>
	/// Name of the mesh chosen in Awake. It is compared with "astroboy" to pick between a texture
	/// swap and the roll sprite, and with "OozieAnimationPlayer" in the barricade branch.
	/// </summary>
	private string PlayerMeshName;
	private bool newPlayerRollAnim;
	public Texture[] hitTextureArray;
	public GameObject coinPFX;                   // variable used to access the coinPFX
	/// <summary>
	/// Must hold at least three meshes; Awake activates exactly one of index 0, 1 or 2 and
	/// deactivates the other two.
	/// </summary>
	public GameObject[] myPlayermeshes;          // variable used to store the kid game object
	public bool enableMultiTouch;
	private bool ropeRunAnim;
	private bool playRopeAnim;
	public ParticleEmitter playerPuff;
	/// <summary>
	/// One packed sprite holds every roll variant, and RoolTouch selects the variant by animation
	/// index; Awake looks it up again, replacing any inspector value.
	/// </summary>
	public PackedSprite allRollSprite;
	private bool dubleRollBool;
	public PlayerEventScript playerEventScriptReff;

    /// <summary>
    /// Awake runs before any Start, so PlayerMeshName and playerEventScriptReff are ready when
    /// Start and the trigger handlers use them. Example: with SpeedIncreaseCount 3 and Mission18 at
    /// 2 the speed becomes 53 + 2 = 55; with SpeedIncreaseCount 1 it stays at the inspector value,
    /// 40 by default, plus 2.
    /// </summary>
    void Awake()
    {
        //To increase the player speed 
        if (PlayerPrefs.GetInt("SpeedIncreaseCount") >= 3)
        {
            playerRunSpeed = 53.0f;
        }
        dubleRollBool = false;
        // PlayerPrefs.GetInt returns 0 for a missing key, so without a Mission18 entry the speed
        // is unchanged.
        playerRunSpeed= playerRunSpeed + PlayerPrefs.GetInt("Mission18");
        allRollSprite = transform.FindChild("AllPlayerSprite").GetComponent<PackedSprite>();
        //Player mesh array of different skins
        if (PlayerPrefs.GetInt("PlayerTexture") == 3)
        {
            // Saved choice 3 shows mesh 1 and choice 4 shows mesh 2; every other value, including
            // a missing key read as 0, falls through to mesh 0.
            myPlayermeshes[1].SetActiveRecursively(true);
            myPlayermeshes[0].SetActiveRecursively(false);
            myPlayermeshes[2].SetActiveRecursively(false);
            PlayerMeshName = myPlayermeshes[1].name;
            // The PlayerEventScript on the visible mesh receives the ReduceSpeed calls that follow
            // rope hits.
            playerEventScriptReff = myPlayermeshes[1].GetComponent<PlayerEventScript>();
        }
        else if (PlayerPrefs.GetInt("PlayerTexture") == 4)
        {
            myPlayermeshes[2].SetActiveRecursively(true);
            myPlayermeshes[1].SetActiveRecursively(false);
            myPlayermeshes[0].SetActiveRecursively(false);
            PlayerMeshName = myPlayermeshes[2].name;
            playerEventScriptReff = myPlayermeshes[2].GetComponent<PlayerEventScript>();
        }
        else
        {
            myPlayermeshes[0].SetActiveRecursively(true);
            myPlayermeshes[1].SetActiveRecursively(false);
            myPlayermeshes[2].SetActiveRecursively(false);
            PlayerMeshName = myPlayermeshes[0].name;
            playerEventScriptReff = myPlayermeshes[0].GetComponent<PlayerEventScript>();
        }
    }

    /// <summary>
    /// Gathers references and restores daily-challenge state. The GetComponent calls on
    /// gameManagerGo depend on the Find that precedes them, and InitializeAnimations must run after
    /// myAnim is assigned.
    /// </summary>
    void Start ()
	{
		//Player magnet gameobject set active false in the hand
		magnetInHand.active = false;
        // magnetINHandNewChar[0] is  astroboy magnet gameobject  set active false 
        // magnetINHandNewChar[1] is  ooozie and meg magnet gameobject  set active false 
		magnetINHandNewChar[0].active = false; 
		// Both in-hand magnets start hidden; ActivateMagnet, RoolTouch and UpTouch show and hide
		// them later.
		magnetINHandNewChar[1].active = false;
        //Get the week day times
		weakDayforDailyreward = (int)System.DateTime.Now.DayOfWeek;

        //Deactived the daily challange lable when ever the daily challange is compeleted
		if(PlayerPrefs.GetInt("DailyChallangeCompletValue") == 1)
		{
			// Once the challenge is marked complete, this hides the whole hierarchy under the
			// label's root, not only the label.
			DeailyChallangeLable.transform.root.gameObject.SetActiveRecursively(false);
		}

		playerPuff = GameObject.Find("Playerpuff").GetComponent<ParticleEmitter>();

        // dailychallage initial activation position
		dailyChallangeResetPos = new Vector3(0,3600,600);

        // daily challage index value from the playerprefs
		indexforDailyCharArray = PlayerPrefs.GetInt("IndexVal");	

		gameOver = false;																	
		gameManagerGo = GameObject.Find("GameManager");
		// DiePoint must be a child of the main camera; as a child transform it moves with the
		// camera, so the fall limit follows the view.
		diePoint = Camera.main.transform.FindChild("DiePoint").transform;
		obstacleEntryScript = gameManagerGo.GetComponent<ObstacleEntryScript>();			
		
		tornadoAnim = transform.FindChild("Tornado").GetComponent<PackedSprite>();			
		jumpPuffSpriteAnim = jumpPuff.GetComponent<PackedSprite>();							
		// The trail is shown only while rolling: RoolTouch turns it on and UpTouch turns it off.
		kidTrailRenderer = transform.FindChild("RollTrailRender").gameObject;				
		kidTrailRenderer.active = false;
		playerMesh = GameObject.FindGameObjectWithTag("PlayerMeshTag");						
		gameManagerState = gameManagerGo.GetComponent<GameState>();							
		gameManagerPower = gameManagerGo.GetComponent<PowerUpManager>();						
		gameManagerScore = gameManagerGo.GetComponent<ScoreManager>();						
		manageDailyMissionsScriptReff = gameManagerGo.GetComponent<ManageDailyMissions>();	
		audiomanagerScriptReff = GameObject.Find("AudioManager").GetComponent<AudiomanagerScript>(); 
		cameraAnimation = Camera.main.animation;											
		myTransform = transform;															
		// Replaces the inspector-assigned Animation with the one on the object tagged AnimObject;
		// every clip lookup in this class goes through it.
		myAnim= GameObject.FindGameObjectWithTag("AnimObject").animation; 					
		player = GetComponent<CharacterController>();										
		
		InitializeAnimations();																
		
		// Turns off contacts between layers 11 and 13 for the whole scene; this physics setting is
		// global, and nothing in this class turns it back on.
		Physics.IgnoreLayerCollision(11, 13, true);											

		if(PlayerMeshName.Equals("astroboy"))
        {
			// Only the mesh named astroboy gets a skin texture here, taken from PlayerTextureArray
			// at the saved choice, so that array needs an entry for every choice that selects this
			// mesh.
			playerMesh.renderer.material.mainTexture= PlayerTextureArray[PlayerPrefs.GetInt("PlayerTexture")];
		}

        // check the daily challage array length to matche the index value
		if(PlayerPrefs.GetInt("IndexVal") < manageDailyMissionsScriptReff.checkArray.Length)
        {
			// The bound check before this line means an index past the end of checkArray leaves
			// the label unchanged; the pref and indexforDailyCharArray hold the same value at this
			// point.
			DeailyChallangeLable.text = manageDailyMissionsScriptReff.checkArray[indexforDailyCharArray].ToString();
		}
    }

	//Function to run, control and end the player's run every frame
	void Update()
	{
		// Everything runs only in the GameStart state, before game over, and while Time.timeScale
		// is not 0, so a timescale pause freezes input and movement together.
		if(gameManagerState.gameStateObj == GameState.GameStateEnum.GameStart && gameOver == false && Time.timeScale!=0)
		{
			if(triggerSpeed)
			{
				moveDirection.x = playerRunSpeed;
				triggerSpeed = false;
			}
			if(player.isGrounded)
			{
				dubleJumpEnable = 0;
			}
			if(allowControls)
			{
				// On the ground a jump is always possible. In the air it is possible only while
				// double jump is allowed, and JumpTouch then caps the count at two.
				if(player.isGrounded || allowDubleJump)
				{
					JumpTouch();
				}
				// RoolTouch runs before UpTouch, so if one finger starts a roll while another
				// lifts in the same frame, the release wins and rolling ends false.
				RoolTouch();
				UpTouch();
				if(player.isGrounded && activateTornado == false)
				{
					// Ground locomotion is chosen in priority order Roll, RopeRunAnim, kidRunNew
					// on layer 0; the jump and hit clips sit on layer 1 and play over it.
					myAnim.CrossFade(rolling ? "Roll" : (ropeRunAnim ? "RopeRunAnim" : "kidRunNew"));
				}
			}
			//The tornado sprite covers the hidden mesh until the ActivateTornado setter ends it
			if(activateTornado && tornadoAnim.gameObject.renderer.enabled == false)
			{
				// The renderer this block tests is enabled right here, so the block runs once per
				// activation; ActivateTornado(false) hides the sprite again and shows the mesh.
				playerMesh.active = false;
				tornadoAnim.gameObject.renderer.enabled = true;
				tornadoAnim.PlayAnim(0);
			}
			// Gravity is applied every frame, even on the ground, so the controller keeps pressing
			// down and isGrounded stays true. Example: at 60 fps a gravity of 370 removes about
			// 6.2 units per second each frame, so a jump at 120 rises for about 19 frames.
			moveDirection.y -= gravity * Time.deltaTime;
			// Move takes a displacement, so the velocity is scaled by deltaTime; at speed 40 and
			// 60 fps the player moves about 0.67 units forward per frame.
			player.Move(moveDirection * Time.deltaTime);
			//The third hit ends the run once the claw grabs; a fall below the die point ends it at once
			if(life >= 3 || myTransform.position.y < diePoint.position.y)
			{
				gameOver = true;
				gameManagerState.gameStateObj = GameState.GameStateEnum.GameOver;
				audiomanagerScriptReff.GameOverSound();
				// A third hit passes "delay" to GameOverHUD and a fall passes "withoutdelay";
				// distance and coins are read at this moment.
				clickManagerHud.GameOverHUD(gameManagerScore.DistanceCoverd, gameManagerScore.totalCoinCollect, life >= 3 ? "delay" : "withoutdelay");
			}
		}
	}

	//Function to initialize all the player animation 
	void InitializeAnimations()
	{
		// Every clip name used here must exist on myAnim. The jump and hit clips go on layer 1 so
		// they override the looping layer-0 run, roll and rope clips that Update crossfades. The
		// saved choice sets speeds: for example, choice 3 or 4 runs kidRunNew at 1.3, and lower
		// choices run it at 1.8.
		myAnim["IdleFootWorkRefine"].wrapMode = WrapMode.Loop;
		myAnim["IdleFootWorkRefine"].speed = 1.0f;
		
		myAnim["kidRunNew"].wrapMode = WrapMode.Loop;
        if (PlayerPrefs.GetInt("PlayerTexture") >= 3)
        {
            myAnim["kidRunNew"].speed = 1.3f;
        }
        else
        {
            myAnim["kidRunNew"].speed = 1.8f;
        }
		
		myAnim["RunMeg"].wrapMode = WrapMode.Loop;
		myAnim["RunMeg"].speed = 1.3f;
        if (PlayerPrefs.GetInt("PlayerTexture") == 4)
        {
            // Choice 4 plays both jump clips faster, at 1.2 and 1.5 instead of 0.7 and 1.0.
            myAnim["jump"].speed = 1.2f;
            myAnim["jumpRol"].speed = 1.5f;
        }
        else
        {
            myAnim["jump"].speed = 0.7f;
            myAnim["jumpRol"].speed = 1.0f;
        }
		
		// WrapMode.Once stops the clip after one pass, so the layer-0 loop shows again.
		myAnim["jump"].wrapMode = WrapMode.Once;
		myAnim["jump"].layer = 1;
	
		myAnim["jumpRol"].wrapMode = WrapMode.Once;
		myAnim["jumpRol"].layer = 1;
		
		myAnim["Roll"].wrapMode = WrapMode.Loop;
		myAnim["RopeRunAnim"].wrapMode = WrapMode.Loop;
		myAnim["RopeRunAnim"].speed = 1.2f;
		myAnim["Roll"].speed = 1.5f;


        // the animations played when the player hits the obstacles
		myAnim["KidNewHitRoll"].wrapMode = WrapMode.PingPong;
		myAnim["KidNewHitRoll"].speed = 1.0f;
		myAnim["KidNewHitRoll"].layer = 1;
		
		myAnim["KidHitNewBaricade1"].wrapMode = WrapMode.Once;
		myAnim["KidHitNewBaricade1"].speed =0.9f ;
		myAnim["KidHitNewBaricade1"].layer = 1;
		
		myAnim["KidGetUp"].wrapMode = WrapMode.Once;
		myAnim["KidGetUp"].speed = 1.0f;
		myAnim["KidGetUp"].layer = 1;
	}
	
	//Flag to control the tornado animation
	public bool ActivateTornado
	{
		get
		{
			return activateTornado;
		}
		// Setting true hides all magnets, stops every playing clip, gives controls back and turns
		// the layer contacts back on, so the tornado also ends an ongoing hit reaction; Update
		// then shows the tornado sprite. Setting false only restores the mesh and hides the
		// sprite.
		set
		{
			activateTornado = value;
			//Deactive the player magnet and stop running animation 
			if(value == true)
			{
				//Player magnet gameobject set active false in the hand
				magnetInHand.active=false; 
                // magnetINHandNewChar[0] is  astroboy magnet gameobject  set active false 
                // magnetINHandNewChar[1] is  ooozie and meg magnet gameobject  set active false 
                magnetINHandNewChar[0].active=false;
                magnetINHandNewChar[1].active = false;
				myAnim.Stop();
                allowControls = true;
                IgnoreCollisionsFalse();
            }

            // tornadoAnim is a packed sprite used to perform the tornado sprite animation
            if (value == false)
			{
				playerMesh.active = true; // enable the player mesh when the value is false
                tornadoAnim.gameObject.renderer.enabled = false;
			}

        }
	}
	
	//Flag to control the magnet animation
	public bool ActivateMagnet
	{
		get
		{
			return activateMagnet;
		}
		// Stores the state that RoolTouch and UpTouch read to hide the magnets during a roll and
		// show them again on release; setting false hides all three magnet objects at once.
		set
		{
			activateMagnet = value;
			if(value == true)
			{
                magnetInHand.gameObject.active = true; //  magnet gameobject is set active 
                magnetINHandNewChar[0].active = true; // magnetINHandNewChar[0] is  astroboy magnet gameobject  set active 
                magnetINHandNewChar[1].active = true; // magnetINHandNewChar[1] is  ooozie and meg magnet gameobject  set active 


                if (magnetINHandNewChar[1].active)
				{
					if(rolling || activateTornado)
					{
						magnetInHand.gameObject.active=false;
					}
				}
				
				magnetINHandNewChar[0].active=false;
				magnetINHandNewChar[1].active=false;
			}
			
			if(value == false)
			{
				magnetInHand.active=false;
                magnetINHandNewChar[0].active=false;
				magnetINHandNewChar[1].active=false;
			}
		}
	}
	
	//Flag to control the double jump
	public bool AllowDubleJump
	{
		get
		{
			return allowDubleJump;
		}
		// Turning double jump off hides the roll sprite and clears spritePlayed. While it is on,
		// RoolTouch sets rolling but starts no roll sprite and no crossfade.
		set
		{
			allowDubleJump = value;
			//When double jump is false
			if(allowDubleJump == false)
			{
				allRollSprite.gameObject.renderer.enabled = false;
				spritePlayed = false;
			}
		}
	}

    //Flag to control the player boosting animation for sometimes
    public bool ActiveBoost
    {
        get
        {
            return activateBoost;
        }
        // While boost is on, JumpTouch and RoolTouch ignore touches, DisableRollSprite leaves the
        // sprite as it is, and side hits break obstacles. Switching boost off hides the sprite and
        // lets the next roll start it again.
        set
        {
            activateBoost = value;
            if (activateBoost == false)
            {
                allRollSprite.gameObject.renderer.enabled = false;
                spritePlayed = false;
            }
        }
    }


    /*Function to ignore the collision layer ,when a player hit the front and top portion of the obstacles*/
	public void IgnoreCollisionsFalse() 
	{
		// Turns back on the same six layer pairs that IgnoreCollisions turns off. The layer matrix
		// is global, so this affects every object on those layers; within this class, only the
		// ActivateTornado setter calls it.
		Physics.IgnoreLayerCollision(11,26,false);
		Physics.IgnoreLayerCollision(10,11,false);
		Physics.IgnoreLayerCollision(11,14,false);
		Physics.IgnoreLayerCollision(11,22,false);
		Physics.IgnoreLayerCollision(11,17,false);
		Physics.IgnoreLayerCollision(11,27,false);
	}
	
	//Function to do opration when the player collied with the obstacles
	void OnTriggerEnter(Collider hit) 
	{
		//Daily Challange
		if(hit.collider.gameObject.tag.Equals("DailyChallangeText"))
		{
			// Daily-challenge token: the label root is moved away, the popup shows the entry at
			// the saved index, and then the advanced index is saved. Example: with IndexVal 2 the
			// popup shows checkArray[2] and 3 is saved; the label then shows checkArray[3] if the
			// array is longer than 3, and otherwise the challenge completes.
			DeailyChallangeLable.gameObject.transform.root.position = dailyChallangeResetPos;
			indexforDailyCharArray++;
			text(manageDailyMissionsScriptReff.checkArray[PlayerPrefs.GetInt("IndexVal")].ToString(),new Vector3(hit.gameObject .transform.position.x,hit.gameObject .transform.position.y+1,hit.gameObject .transform.position.z));
			PlayerPrefs.SetInt("IndexVal",indexforDailyCharArray);
			
			clickManagerHud.MangeDailyMissionToken();

            // Check the array legngth to update the daily challage lable
            if (PlayerPrefs.GetInt("IndexVal") < manageDailyMissionsScriptReff.checkArray.Length)
            {
				DeailyChallangeLable.text = manageDailyMissionsScriptReff.checkArray[PlayerPrefs.GetInt("IndexVal")].ToString();
			}
            else
            {
				DeailyChallangeLable.gameObject.transform.root.position = dailyChallangeResetPos;
				
				// Stopped by name, matching the string form used to start the coroutine; the
				// weekday reward and the completion flag are written right after.
				StopCoroutine("DailyChallangerange");
				DailyChalangeReward();
				PlayerPrefs.SetInt("DailyChallangeCompletValue",1);
			}
		}

        // RopeGrab is the Rope game play,the gameobject tag is used to activate the Catch rope Panel.
        if (hit.collider.gameObject.tag.Equals("RopeGrab"))
		{
			CatchRopePanel.SetActive(true);
			// Invoke by method name hides the panel again after 2.5 seconds.
			Invoke("DeactiveCatchRopePanel",2.5f);
		}
	
		// The obstacle and enemy tags form one else-if chain, so at most one branch runs per
		// contact, and the whole chain is skipped during a hit reaction. Most side hits share one
		// pattern: without a power-up they add to life, lock controls, store the speed, play a hit
		// clip while under three hits, and turn off layer contacts. The token, rope-hint,
		// boost-jump and empty-collider checks sit outside the chain and always run.
		if(hitwithObstacle == false)
        {
            // when the player hit frontside of the Luka Obstacle
            if (hit.collider.gameObject.tag.Equals("LukaFront"))
            {

				//DeactiveRollSprite

				DisableRollSprite();

                // Update the player dead animation based on the activate tornado and boost values 
                if (activateTornado == false && activateBoost == false)
                {
                    // Hit reaction for a frontal contact. Example: life goes from 2 to 3, so the
                    // hit clip and collision sound are skipped, and the next Update ends the run
                    // and passes "delay" to GameOverHUD.
                    hitwithObstacle = true;
                    life++;// update the life variable value

                    {
                        if (rolling == true)
                        {
                            // A roll with the astroboy mesh hides the mesh behind the sprite, so
                            // the mesh is shown again before the hit clip plays.
                            playerMesh.active = true; // activate the player mesh
                        }
                        allowControls = false;
                        playerOldSpeed = playerRunSpeed;
                        // The front trigger's grandparent carries FrontLukaObst, while the back
                        // variant uses the direct parent with LuckBack, so the obstacle hierarchy
                        // must have that depth.
                        hit.transform.parent.parent.gameObject.GetComponent<FrontLukaObst>().LukaFrontHit();

                    }

                    // play the hit animation while life is below 3
                    if (life < 3)
                    {
                        myAnim.Play("KidNewHitRoll"); // player hit roll animation is played
                        audiomanagerScriptReff.CollisionSound();
                    }
                    // Turns off contacts with six layers so the player passes through the
                    // obstacle; they stay off until IgnoreCollisionsFalse runs.
                    IgnoreCollisions();

                }
                else if (activateTornado == true || activateBoost == true) // when active tornado and boost is true 
                {
                    // Power-up kill: no life is lost, and the enemy plays its death through
                    // FrontLukaObst.
                    lukaDeadHitCount++;
                    text("+5", new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 1, hit.gameObject.transform.position.z));
                    Instantiate(coinPFX, hit.transform.position, Quaternion.identity);
                    audiomanagerScriptReff.KillLukaSound();
                    gameManagerPower.CheckMission();
                    hit.transform.parent.parent.gameObject.GetComponent<FrontLukaObst>().LukaDead();

                    if (vibrate == true)
                    {
                        Handheld.Vibrate();
                    }
                }

            }
            // when the player hit at the Top of the Luka Obstacle
            else if (hit.collider.tag.Equals("AboveTag"))
            {
                // A stomp from above needs no power-up and never costs life; it adds 5 to the coin
                // total and plays the jump puff.
                hit.transform.parent.parent.gameObject.GetComponent<FrontLukaObst>().LukaDead();
                jumpPuff.renderer.enabled = true;
                jumpPuffSpriteAnim.PlayAnim("JumpPuff");

                audiomanagerScriptReff.KillLukaSound();

                text("+5", new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 1, hit.gameObject.transform.position.z));
                Instantiate(coinPFX, hit.transform.position, Quaternion.identity);
                gameManagerScore.totalCoinCollect = gameManagerScore.totalCoinCollect + 5;
                lukaDeadHitCount++;
                gameManagerPower.CheckMission();

                // Here the puff sits 3 units below the trigger; the other stomp branches place it
                // 1 unit above.
                jumpPuff.transform.position = new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y - 3, hit.gameObject.transform.position.z);
                if (vibrate == true)
                {
                    Handheld.Vibrate();
                }
            }
            //When Player Hits with Barrigade Type 1
            else if (hit.collider.tag.Equals("CubeObstacle") && rolling == false)
            {
                // The break sound and BarrigadeHit run for every contact made while not rolling,
                // with or without a power-up.
                audiomanagerScriptReff.BreakBarrigadeSound();
                hit.gameObject.GetComponent<BarrigadeScript>().BarrigadeHit();

                if (vibrate == true)
                {
                    Handheld.Vibrate();
                }
                if (activateTornado == false && activateBoost == false)
                {
                    life++;
                    // With the OozieAnimationPlayer mesh the hit still adds to life and plays the
                    // clip, but controls stay on and hitwithObstacle stays false, so that
                    // character keeps running and can be hit again straight away. This branch does
                    // not call IgnoreCollisions.
                    if (PlayerMeshName.Equals("OozieAnimationPlayer") == false)
                    {
                        allowControls = false;
                        hitwithObstacle = true;
                    }
                    playerOldSpeed = playerRunSpeed;
                    if (life < 3)
                    {
                        myAnim.Play("KidHitNewBaricade1");
                        audiomanagerScriptReff.CollisionSound();
                    }
                }
                else if (activateTornado == true || activateBoost == true)
                {
                    // Breaking through under a power-up adds 100 to the distance instead of coins.
                    gameManagerScore.DistanceCoverd = gameManagerScore.DistanceCoverd + 100;
                    text("+100", new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 1, hit.gameObject.transform.position.z));
                }
            }
            //When Player Hits with Luka Back Side
            else if (hit.collider.gameObject.tag.Equals("BackLukabackTrigr"))
            {
				DisableRollSprite();
                if (activateTornado == false && activateBoost == false)
                {
                    hitwithObstacle = true;
                    life++;

                    {
                        if (rolling == true)
                        {
                            playerMesh.active = true;
                        }
                        allowControls = false;
                        playerOldSpeed = playerRunSpeed;
                        hit.transform.parent.gameObject.GetComponent<LuckBack>().LukaBackHit();
                    }
                    if (life < 3)
                    {
                        myAnim.Play("KidNewHitRoll");
                        audiomanagerScriptReff.CollisionSound();
                    }
                    IgnoreCollisions();
                }
                else if (activateTornado == true || activateBoost == true)
                {
                    text("+5", new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 1, hit.gameObject.transform.position.z));
                    Instantiate(coinPFX, hit.transform.position, Quaternion.identity);

                    audiomanagerScriptReff.KillLukaSound();
                    gameManagerPower.CheckMission();
                    hit.transform.parent.gameObject.GetComponent<LuckBack>().LukaDead();
                    lukaDeadHitCount++;
                    if (vibrate == true)
                    {
                        Handheld.Vibrate();
                    }
                }

            }
            else if (hit.collider.tag.Equals("BackLukaAbove"))
            {
                hit.transform.parent.gameObject.GetComponent<LuckBack>().LukaDead();
                jumpPuff.renderer.enabled = true;
                jumpPuffSpriteAnim.PlayAnim("JumpPuff");
                Instantiate(coinPFX, hit.transform.position, Quaternion.identity);
                gameManagerScore.totalCoinCollect = gameManagerScore.totalCoinCollect + 5;
                lukaDeadHitCount++;
                gameManagerPower.CheckMission();
                audiomanagerScriptReff.KillLukaSound();

                jumpPuff.transform.position = new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 1, hit.gameObject.transform.position.z);

                text("+5", new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y - 3, hit.gameObject.transform.position.z));
                if (vibrate == true)
                {
                    Handheld.Vibrate();
                }

				//If this is Turotial Level,disable the down arrow
				if(PlayerPrefs.GetInt("TutorailScene") == 0)
				{
					// In the tutorial scene, the enemy's parent must have a child named "Sprite
					// (arrow)"; it is destroyed once the enemy is stomped.
					Destroy(hit.transform.parent.FindChild("Sprite (arrow)").gameObject);
				}
            }
            else if (hit.collider.tag.Equals("obstacle"))
            {
				DisableRollSprite();
                if (activateTornado == false && activateBoost == false)
                {
                    hitwithObstacle = true;
                    life++;

                    if (rolling == true)
                    {
                        playerMesh.active = true;
                    }
                    allowControls = false;
                    playerOldSpeed = playerRunSpeed;
                    if (life < 3)
                    {
                        myAnim.Play("KidNewHitRoll");
                        audiomanagerScriptReff.CollisionSound();
                    }
                    IgnoreCollisions();
                }
                // This check and the one above are complementary, so exactly one runs; the
                // power-up side needs an ObstacleStoneScript on the hit object.
                if (activateTornado == true || activateBoost == true)
                {
                    if (vibrate == true)
                    {
                        Handheld.Vibrate();
                    }
                    gameManagerScore.DistanceCoverd = gameManagerScore.DistanceCoverd + 100;
                    text("+100", new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y - 3, hit.gameObject.transform.position.z));
                    audiomanagerScriptReff.BreakBarrigadeSound();
                    hit.gameObject.GetComponent<ObstacleStoneScript>().StoneHit();
                }
            }
            else if (hit.collider.tag.Equals("Guppon"))
            {
                // Turns off the enemy's GuponTop child first, so a later top contact with the same
                // enemy cannot also stomp it.
                hit.collider.gameObject.transform.FindChild("GuponTop").gameObject.active = false;
				DisableRollSprite();
                if (activateTornado == false && activateBoost == false)
                {
                    hit.collider.gameObject.GetComponent<GupponWalk>().AniMalHit();
                    hitwithObstacle = true;
                    life++;

                    {
                        if (rolling == true)
                        {
                            playerMesh.active = true;
                        }
                        allowControls = false;
                        playerOldSpeed = playerRunSpeed;
                    }
                    if (life < 3)
                    {
                        myAnim.Play("KidNewHitRoll");
                        audiomanagerScriptReff.CollisionSound();
                    }
                    IgnoreCollisions();
                }
                if (activateTornado == true || activateBoost == true)
                {
                    audiomanagerScriptReff.KillLukaSound();
                    lukaDeadHitCount++;
                    gameManagerPower.CheckMission();
                    text("+5", new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y - 3, hit.gameObject.transform.position.z));
                    Instantiate(coinPFX, hit.transform.position, Quaternion.identity);
                    hit.transform.GetComponent<GupponWalk>().DeathAnim();
                }
            }
            else if (hit.collider.tag.Equals("GuponTop"))
            {
                // The top collider is a child of the enemy, hence the parent lookup; the Huppon,
                // Cacko and Treeky top branches follow the same shape.
                hit.transform.parent.gameObject.GetComponent<GupponWalk>().DeathAnim();
                jumpPuff.renderer.enabled = true;
                jumpPuffSpriteAnim.PlayAnim("JumpPuff");
                Instantiate(coinPFX, hit.transform.position, Quaternion.identity);
                gameManagerScore.totalCoinCollect = gameManagerScore.totalCoinCollect + 5;
                lukaDeadHitCount++;
                gameManagerPower.CheckMission();
                audiomanagerScriptReff.KillLukaSound();


                jumpPuff.transform.position = new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 1, hit.gameObject.transform.position.z);

                text("+5", new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y - 3, hit.gameObject.transform.position.z));

                if (vibrate == true)
                {
                    Handheld.Vibrate();
                }
            }
            else if (hit.collider.tag.Equals("Huppon"))
            {
                // Same pattern as Guppon, with the HoppuTop child and HupponWalk.
                hit.collider.gameObject.transform.FindChild("HoppuTop").gameObject.active = false;
				DisableRollSprite();
                if (activateTornado == false && activateBoost == false)
                {
                    hit.collider.gameObject.GetComponent<HupponWalk>().AniMalHit();
                    hitwithObstacle = true;
                    life++;

                    {
                        if (rolling == true)
                        {
                            playerMesh.active = true;
                        }
                        allowControls = false;
                        playerOldSpeed = playerRunSpeed;
                    }
                    if (life < 3)
                    {
                        myAnim.Play("KidNewHitRoll");
                        audiomanagerScriptReff.CollisionSound();
                    }
                    IgnoreCollisions();
                }
                if (activateTornado == true || activateBoost == true)
                {
                    lukaDeadHitCount++;
                    gameManagerPower.CheckMission();
                    audiomanagerScriptReff.KillLukaSound();
                    text("+5", new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y - 3, hit.gameObject.transform.position.z));
                    Instantiate(coinPFX, hit.transform.position, Quaternion.identity);
                    hit.transform.GetComponent<HupponWalk>().DeathAnim();
                }
            }
            else if (hit.collider.tag.Equals("HoppuTop"))
            {
                hit.transform.parent.gameObject.GetComponent<HupponWalk>().DeathAnim();
                jumpPuff.renderer.enabled = true;
                jumpPuffSpriteAnim.PlayAnim("JumpPuff");
                Instantiate(coinPFX, hit.transform.position, Quaternion.identity);
                gameManagerScore.totalCoinCollect = gameManagerScore.totalCoinCollect + 5;
                lukaDeadHitCount++;
                gameManagerPower.CheckMission();
                audiomanagerScriptReff.KillLukaSound();

                jumpPuff.transform.position = new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 1, hit.gameObject.transform.position.z);

                text("+5", new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y - 3, hit.gameObject.transform.position.z));
                if (vibrate == true)
                {
                    Handheld.Vibrate();
                }
            }
            else if (hit.collider.tag.Equals("CackoFront"))
            {
				DisableRollSprite();
                if (activateTornado == false && activateBoost == false)
                {
                    hit.transform.parent.gameObject.GetComponent<CackoObstacle>().CackoFrontHit();
                    hitwithObstacle = true;
                    life++;

                    {
                        if (rolling == true)
                        {
                            playerMesh.active = true;
                        }
                        allowControls = false;
                        playerOldSpeed = playerRunSpeed;
                    }
                    if (life < 3)
                    {
                        myAnim.Play("KidNewHitRoll");
                        audiomanagerScriptReff.CollisionSound();
                    }
                    IgnoreCollisions();
                }
                if (activateTornado == true || activateBoost == true)
                {
                    lukaDeadHitCount++;
                    gameManagerPower.CheckMission();
                    audiomanagerScriptReff.KillLukaSound();
                    text("+5", new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y - 3, hit.gameObject.transform.position.z));
                    Instantiate(coinPFX, hit.transform.position, Quaternion.identity);
                    hit.transform.parent.gameObject.GetComponent<CackoObstacle>().CackoDead();
                }
            }
            else if (hit.collider.tag.Equals("CackoTop") && (myAnim.IsPlaying("jump") || myAnim.IsPlaying("jumpRol")))
            {

                // Reached only while "jump" or "jumpRol" is playing; at any other time a CackoTop
                // contact matches no branch and has no effect.
                hit.transform.parent.gameObject.GetComponent<CackoObstacle>().CackoDead();
                jumpPuff.renderer.enabled = true;
                jumpPuffSpriteAnim.PlayAnim("JumpPuff");
                Instantiate(coinPFX, hit.transform.position, Quaternion.identity);
                gameManagerScore.totalCoinCollect = gameManagerScore.totalCoinCollect + 5;
                lukaDeadHitCount++;
                gameManagerPower.CheckMission();
                audiomanagerScriptReff.KillLukaSound();

                jumpPuff.transform.position = new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 1, hit.gameObject.transform.position.z);

                text("+5", new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y - 3, hit.gameObject.transform.position.z));

                if (vibrate == true)
                {
                    Handheld.Vibrate();
                }
            }
            else if (hit.collider.tag.Equals("TreekyFront"))
            {
				DisableRollSprite();
                if (activateTornado == false && activateBoost == false)
                {
                    hit.transform.parent.gameObject.GetComponent<CTreekyObstacle>().TreekyFrontHit();
                    hitwithObstacle = true;
                    life++;

                    {
                        if (rolling == true)
                        {
                            playerMesh.active = true;
                        }
                        allowControls = false;
                        playerOldSpeed = playerRunSpeed;
                    }
                    if (life < 3)
                    {
                        myAnim.Play("KidNewHitRoll");
                        audiomanagerScriptReff.CollisionSound();
                    }
                    IgnoreCollisions();
                }
                if (activateTornado == true || activateBoost == true)
                {
                    lukaDeadHitCount++;
                    gameManagerPower.CheckMission();
                    audiomanagerScriptReff.KillLukaSound();
                    text("+5", new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y - 3, hit.gameObject.transform.position.z));
                    Instantiate(coinPFX, hit.transform.position, Quaternion.identity);
                    hit.transform.parent.GetComponent<CTreekyObstacle>().TreekyDead();
                }
            }
            else if (hit.collider.tag.Equals("TreekyTop"))
            {
                hit.transform.parent.GetComponent<CTreekyObstacle>().TreekyDead();
                jumpPuff.renderer.enabled = true;
                jumpPuffSpriteAnim.PlayAnim("JumpPuff");
                Instantiate(coinPFX, hit.transform.position, Quaternion.identity);
                gameManagerScore.totalCoinCollect = gameManagerScore.totalCoinCollect + 5;
                lukaDeadHitCount++;
                gameManagerPower.CheckMission();
                text("+5", new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y - 3, hit.gameObject.transform.position.z));

                audiomanagerScriptReff.KillLukaSound();

                jumpPuff.transform.position = new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 1, hit.gameObject.transform.position.z);

                if (vibrate == true)
                {
                    Handheld.Vibrate();
                }
            }
            else if (hit.collider.tag.Equals("RopeCatchyFront"))
            {
                // Rope enemies hurt differently: no hitwithObstacle, no control lock and no layer
                // change. The enemy's TopCol collider is turned off so a following top contact
                // cannot stomp it, the hit texture and PlayerRopeHit clip play, and below three
                // hits the mesh's PlayerEventScript slows the player.
                if (activateTornado == false && activateBoost == false)
                {

                    hit.transform.parent.FindChild("TopCol").GetComponent<Collider>().enabled = false;
                    life++;
                    SetPlayerHitTexture();
                    myAnim.Play("PlayerRopeHit");
                    if (life < 3)
                    {
                        playerEventScriptReff.ReduceSpeed();
                    }
                }
                if (activateTornado == true || activateBoost == true)
                {
                    lukaDeadHitCount++;
                    gameManagerPower.CheckMission();
                    audiomanagerScriptReff.KillLukaSound();
                    text("+5", new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y - 3, hit.gameObject.transform.position.z));
                    Instantiate(coinPFX, hit.transform.position, Quaternion.identity);
                    hit.transform.parent.FindChild("Enemy_Catchy").GetComponent<CackoDeactive>().playdeathAnim("Catchy_Death");
                }
            }
            else if (hit.collider.tag.Equals("RopeCatchyTop"))
            {
                // Stomp bounce: with the default jump height the vertical speed becomes 120 − 60 =
                // 60, half a normal jump; gravity is not reset here.
                moveDirection.y = playerJumpHeight - 60;
                jumpPuff.renderer.enabled = true;
                jumpPuffSpriteAnim.PlayAnim("JumpPuff");
                Instantiate(coinPFX, hit.transform.position, Quaternion.identity);
                gameManagerScore.totalCoinCollect = gameManagerScore.totalCoinCollect + 5;
                lukaDeadHitCount++;
                gameManagerPower.CheckMission();
                text("+5", new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y - 3, hit.gameObject.transform.position.z));
                if (vibrate == true)
                {
                    Handheld.Vibrate();
                }
                audiomanagerScriptReff.KillLukaSound();
                jumpPuff.transform.position = new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 1, hit.gameObject.transform.position.z);
                hit.transform.parent.FindChild("Enemy_Catchy").GetComponent<CackoDeactive>().playdeathAnim("Catchy_Death");
            }
            else if (hit.collider.tag.Equals("RopeFlapyFront"))
            {
                if (activateTornado == false && activateBoost == false)
                {

                    hit.transform.parent.FindChild("TopCol").GetComponent<Collider>().enabled = false;
                    life++;
                    SetPlayerHitTexture();
                    myAnim.Play("PlayerRopeHit");
                    if (life < 3)
                    {
                        playerEventScriptReff.ReduceSpeed();
                    }
                }
                if (activateTornado == true || activateBoost == true)
                {
                    lukaDeadHitCount++;
                    gameManagerPower.CheckMission();
                    audiomanagerScriptReff.KillLukaSound();
                    text("+5", new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y - 3, hit.gameObject.transform.position.z));
                    Instantiate(coinPFX, hit.transform.position, Quaternion.identity);
                    hit.transform.parent.FindChild("Enemy_Flappy").GetComponent<CackoDeactive>().playdeathAnim("Flapy_Death");
                }
            }
            else if (hit.collider.tag.Equals("RopeFlapyTop"))
            {
                // Flappy works like Catchy, with Enemy_Flappy and its own death clip.
                moveDirection.y = playerJumpHeight - 60;
                jumpPuff.renderer.enabled = true;
                jumpPuffSpriteAnim.PlayAnim("JumpPuff");
                Instantiate(coinPFX, hit.transform.position, Quaternion.identity);
                gameManagerScore.totalCoinCollect = gameManagerScore.totalCoinCollect + 5;
                lukaDeadHitCount++;
                gameManagerPower.CheckMission();
                text("+5", new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y - 3, hit.gameObject.transform.position.z));
                if (vibrate == true)
                {
                    Handheld.Vibrate();
                }
                audiomanagerScriptReff.KillLukaSound();
                jumpPuff.transform.position = new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 1, hit.gameObject.transform.position.z);
                hit.transform.parent.FindChild("Enemy_Flappy").GetComponent<CackoDeactive>().playdeathAnim("Flapy_Death");
            }
            else if (hit.collider.tag.Equals("TenTan"))
            {
				DisableRollSprite();
                if (activateTornado == false && activateBoost == false)
                {
                    hitwithObstacle = true;
                    life++;

                    {
                        if (rolling == true)
                        {
                            playerMesh.active = true;
                        }
                        allowControls = false;
                        playerOldSpeed = playerRunSpeed;
                    }
                    if (life < 3)
                    {
                        myAnim.Play("KidNewHitRoll");
                        audiomanagerScriptReff.CollisionSound();
                    }
                    IgnoreCollisions();

                }
                else
                {
                    // Power-up kill with no popup and no coins; the death script sits three levels
                    // above the trigger.
                    hit.transform.parent.parent.parent.GetComponent<TenTanDeath>().PlayTentanDeathAnim();
                    lukaDeadHitCount++;
                    gameManagerPower.CheckMission();
                }

            }
            else if (hit.collider.tag.Equals("FireAnimObst"))
            {
				DisableRollSprite();
                if (activateTornado == false && activateBoost == false)
                {
                    hitwithObstacle = true;
                    life++;

                    {
                        if (rolling == true)
                        {
                            playerMesh.active = true;
                        }
                        allowControls = false;
                        playerOldSpeed = playerRunSpeed;
                    }
                    if (life < 3)
                    {
                        myAnim.Play("KidNewHitRoll");
                        audiomanagerScriptReff.CollisionSound();
                    }
                    IgnoreCollisions();
                }
                if (activateTornado == true || activateBoost == true)
                {
                    audiomanagerScriptReff.BreakBarrigadeSound();
                }
            }
            else if (hit.collider.tag.Equals("BarrigadeSmall"))
            {
				DisableRollSprite();
				// In the tutorial, the arrow is removed before any other effect.
				if(PlayerPrefs.GetInt("TutorailScene") == 0)
				{
					Destroy(hit.transform.parent.FindChild("Sprite (arrow)").gameObject);
				}
                // The mesh is shown again even when a power-up carries the player through.
                if (rolling == true)
                {
                    playerMesh.active = true;
                }

                if (activateTornado == false && activateBoost == false)
                {
                    hitwithObstacle = true;
                    life++;
                    // This branch plays the hit clip without the collision sound; the break sound,
                    // vibration and BarrigadeSmallHit below run for every contact.
                    if (life < 3)
                    {
                        myAnim.Play("KidNewHitRoll");
                    }
                    IgnoreCollisions();
                    playerOldSpeed = playerRunSpeed;
                    allowControls = false;
                }
                else
                {
                    gameManagerScore.DistanceCoverd = gameManagerScore.DistanceCoverd + 100;
                    text("+100", new Vector3(hit.gameObject.transform.position.x, hit.gameObject.transform.position.y + 1, hit.gameObject.transform.position.z));
                }
                audiomanagerScriptReff.BreakBarrigadeSound();
                if (vibrate == true)
                {
                    Handheld.Vibrate();
                }
                hit.gameObject.GetComponent<BarrigadeSmallScript>().BarrigadeSmallHit();
            }
            else if (hit.collider.tag.Equals("SmallBrCount"))
            {
                // Pass-through counters: they cost nothing and only feed the mission check.
                smallbrCount++;
                gameManagerPower.CheckMission();
            }
            else if (hit.collider.tag.Equals("LargeBrSpCount"))
            {
                largebrCount++;
                gameManagerPower.CheckMission();
            }
            else if (hit.collider.tag.Equals("HoopuFire") && rolling == false)
            {
				// As with the large barricade, a rolling player does not enter this branch.
				DisableRollSprite();
                if (activateTornado == false && activateBoost == false)
                {
                    hitwithObstacle = true;
                    life++;

                    allowControls = false;
                    playerOldSpeed = playerRunSpeed;
                    if (life < 3)
                    {
                        myAnim.Play("KidNewHitRoll");
                        audiomanagerScriptReff.CollisionSound();
                    }
                    IgnoreCollisions();
                }
                if (activateTornado == true || activateBoost == true)
                {
                    audiomanagerScriptReff.BreakBarrigadeSound();
                }
            }
        }

//        IF all the obstacles are  missed & activateBoost is true means---->

        if (activateBoost == true && hit.collider.tag.Equals("BoostJumpTrigger"))
        {
            // Runs even during a hit reaction: under boost, this trigger clears hitwithObstacle,
            // so obstacle tags register again, and it launches a full-height jump.
            hitwithObstacle = false;
            selectJumpAnim = UnityEngine.Random.Range(0, 2);
            if (selectJumpAnim == 0)
            {
                myAnim.Play("jump");
            }
            else if (selectJumpAnim == 1)
            {
                myAnim.Play("jumpRol");
            }
            moveDirection.y = playerJumpHeight;
        }

        // function perform based on the empty collider when next time obstacle placed in the level
		if(hit.collider.tag.Equals("EmptyCollider"))
		{
			// Destroyed first, so each hint trigger fires once. ObstacleEntryScript.Counter picks
			// the hint: 2 right finger, 3 left finger, 4 barricade text, 5 Luka text, 6 rope
			// panel; any other value shows nothing. Each hint hides itself through Invoke after 2
			// or 2.5 seconds.
			Destroy(hit.collider.gameObject);
			
			switch(obstacleEntryScript.Counter)
			{
				case 2:
					RightFingerObj.SetActive(true);
					Invoke("RightFingerDeactive",2.0f);
					break;
					
				case 3:
					LeftFingerObj.SetActive(true);
					Invoke("LeftFingerDeactive",2.0f);
					break;
					
				case 4:
					JumpOverBericadeText.SetActive(true);
					Invoke("JumpOverBercadeDeactive",2.0f);	
					break;
					
				case 5:
					JumpOverLukaText.SetActive(true);
					Invoke("JumpOverLukaDeactive",2.0f);
					break;
					
				case 6:
					RopeObstaclePanel.SetActive(true);
					Invoke("DeactiveRopeObstaclePanel",2.5f);
					break;
			}
		}
		
	}

    // deactive the tutorial hints
	void JumpOverLukaDeactive()
	{
		// Called through Invoke by name from OnTriggerEnter, as are the three methods below, so
		// their names must match those strings.
		JumpOverLukaText.SetActive(false);
	}
	
	void JumpOverBercadeDeactive()
	{
		JumpOverBericadeText.SetActive(false);
	}
	void LeftFingerDeactive()
	{
		LeftFingerObj.SetActive(false);
	}
	
	void RightFingerDeactive()
	{
		RightFingerObj.SetActive(false);
	}
	
    //Function used to change the cordinates of the text display
	public void text(string score, Vector3 pos)
    {
        // text shifts by (1, 2, 3), and DisplayScorePopup then adds (-10, 1, 0), a net shift of
        // (-9, 3, 3). Example: for an enemy at (20, 5, 0) the caller passes (20, 6, 0), and the
        // popup spawns at (11, 9, 3).
        DisplayScorePopup(score, pos + new Vector3(1.0f, 2.0f, 3.0f));
    }

    // function used to display the text lable 
    internal void DisplayScorePopup(string score, Vector3 pos)
    {
        GameObject insText;
        // textmest must carry a FloatingTextScript, which receives the score string.
        insText = (GameObject)Instantiate(textmest, pos + new Vector3(-10.0f, 1.0f, 0.0f), Quaternion.identity);
        // Turned 180 degrees about Y, whatever the prefab's rotation.
        insText.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
        insText.GetComponent<FloatingTextScript>().BringItForward(score);
    }

    //Function to ignore the player to collied with the front,above,back and side layer of the obstacles
    public void IgnoreCollisions() 
	{
		// Turns off contacts between layer 11 and layers 26, 10, 14, 22, 17 and 27 for the whole
		// scene; they stay off until IgnoreCollisionsFalse turns them back on.
		Physics.IgnoreLayerCollision(11,26,true);
		Physics.IgnoreLayerCollision(10,11,true);
		Physics.IgnoreLayerCollision(11,14,true);
		Physics.IgnoreLayerCollision(11,22,true);
		Physics.IgnoreLayerCollision(11,17,true);
		Physics.IgnoreLayerCollision(11,27,true);
	}

    //Flag for player speed variable
    public float PlayerMoveDirectionX
	{
		get
		{
			return moveDirection.x;
		}
		set
		{
			// Writes the live forward velocity, which takes effect at the next Move. It does not
			// change playerRunSpeed, and a later TriggerSpeed overwrites it.
			moveDirection.x = value;
		}
	}
	
    //flag for trigger speed
	public bool TriggerSpeed
	{
		// Write-only: setting true makes the next running Update reload the forward speed from
		// playerRunSpeed.
		set
		{
			triggerSpeed = value;
		}
	}
	
    //Flag for player run speed 
	public float PlayerRunSpeed
	{
		get
		{
			return playerRunSpeed;
		}
		set
		{
			// Changes only the stored speed; moveDirection.x keeps its value until TriggerSpeed is
			// set.
			playerRunSpeed = value;
		}
	}
	
    //Flag for player old speed
	public float PlayerOldSpeed
	{
		get
		{
			return playerOldSpeed;
		}
		set
		{
			playerOldSpeed = value;
		}
	}
	
    //Flag for rope run animation
	public bool PlayerRopeRunAnim
	{
		get
		{
			return ropeRunAnim;
		}
		set
		{
			// Rope running hides the shadow, and turning it off shows the shadow again. While it
			// is true, Update crossfades RopeRunAnim and RoolTouch ignores roll touches.
			ropeRunAnim = value;
			if(ropeRunAnim == true)
			{
				playRopeAnim = true;
				Shadow.active= false;
			}
			else
			{
				Shadow.active = true;
			}
		}
	}
	
    //Flag to control the player touch
	public bool AllowControls
	{
		get
		{
			return allowControls;
		}
		set
		{
			// Setting true lets touches through again after a hit; it does not reset life or
			// hitwithObstacle.
			allowControls = value;
		}
	}
	
    //Flag to enable the ground
	public bool IsGrounded
	{
		get
		{
			// Reflects the controller's last Move, so it describes the previous frame's movement.
			return player.isGrounded;
		}
	}
	
    //Flag to track the count of luka hits
	public int LukaDead
	{
		get
		{
			return lukaDeadHitCount;
		}
		set
		{
			lukaDeadHitCount = value;
		}
	}
	
    //Flag to track the count of small barrigades
	public int SmallBrCount
	{
		get
		{
			return smallbrCount;
		}
		set
		{
			smallbrCount = value;
		}
	}
	
    //Flag to track the large barrigades spike
	public int LargeBrCount
	{
		get
		{
			return largebrCount;
		}
		set
		{
			largebrCount = value;
		}
	}
	
    //Flag to vibrate the device
	public bool Vibration
	{
		get
		{
			return vibrate;
		}
		set
		{
			// Defaults to false, so the device vibrates on kills and breaks only after another
			// script sets this property.
			vibrate = value;
			
		}
	}

    //Functions to play the daily challage rewards based on the weekday
	void DailyChalangeReward()
	{
		// Marks a PlayerPrefs key named after the weekday of the run's start. Example: a run
		// started on a Wednesday gives 3 and sets "Wednesday" to 1; all seven DayOfWeek values are
		// covered.
		switch (weakDayforDailyreward) 
		{
		case 1:
			PlayerPrefs.SetInt("Monday",1);
			break;
			
		case 2:
			PlayerPrefs.SetInt("Tuesday",1);
			break;
			
		case 3:
			PlayerPrefs.SetInt("Wednesday",1);
			break;
			
		case 4:
			PlayerPrefs.SetInt("Thursday",1);
			break;
			
		case 5:
			PlayerPrefs.SetInt("Friday",1);
			break;
			
		case 6:
			PlayerPrefs.SetInt("Saturday",1);
			break;
			
		case 0:
			PlayerPrefs.SetInt("Sunday",1);
			break;
		}
	}

    //Function to check the daily challage range
	IEnumerator DailyChallangerange()
	{
        // Int Range excludes the upper bound, so the wait is 50 to 70 whole seconds.
        yield return new WaitForSeconds(UnityEngine.Random.Range(50, 71));
        PlayerPrefs.SetInt("DailyChallangeText", 1);
		// Restarts itself by name after each wait, forming a loop that only
		// StopCoroutine("DailyChallangerange") ends; the flag is written to 1 on each pass.
		StartCoroutine("DailyChallangerange");
	}

    //Function to start the daily challage
	public void StartDailyChalangeMethod()
	{
		// Starts the loop only while the challenge is incomplete; each call starts another loop.
		if(PlayerPrefs.GetInt("DailyChallangeCompletValue") == 0)
		{
			StartCoroutine("DailyChallangerange");
		}
	}
	
	//Function to Deactive the player roll sprite animation
	void DisableRollSprite()
	{
        // Under boost the roll sprite stays on screen through hits.
        if (activateBoost == false)
        {
            allRollSprite.gameObject.renderer.enabled = false;
        }

    }

	//Function to slow the player when he hits the obstacle
	void PlayerRopeHit()
	{
		// Uses the same guard as the rope branches: the third hit gets no slowdown.
		if(life < 3)
		{
			playerEventScriptReff.ReduceSpeed();
		}
	}
	
	//Function to change the player texture when he hits the obstacles
	void SetPlayerHitTexture()
	{
		// Choices 0 to 4 map directly to hitTextureArray entries, so the array needs five; any
		// other value leaves the texture unchanged.
		switch(PlayerPrefs.GetInt("PlayerTexture"))
		{
	        case 0:
			    playerMesh.renderer.material.mainTexture = hitTextureArray[0];
		        break;

		    case 1:
			    playerMesh.renderer.material.mainTexture = hitTextureArray[1];
			    break;
			    
		    case 2:
			    playerMesh.renderer.material.mainTexture = hitTextureArray[2];
			    break;
			    
		    case 3:
			    playerMesh.renderer.material.mainTexture = hitTextureArray[3];
			    break;
			    
		    case 4:
			    playerMesh.renderer.material.mainTexture = hitTextureArray[4];
			    break;
		}
	}

    //Function to perform the player jump action
	void JumpTouch()
	{
		// Every touch that begins in the right half of the screen this frame can jump, so two
		// fingers landing in the same frame both count. Example: on a 1080-wide screen x must
		// exceed 540, using integer division.
		foreach (Touch t in Input.touches)
        {
            if (activateBoost == false)
            {
                // dubleJumpEnable rises only while double jump is allowed, so with it off this cap
                // never applies, and the grounded check in Update limits jumps. With it on, the
                // first two taps jump and a third waits for landing.
                if ((t.position.x > (Screen.width / 2)) && (t.phase == TouchPhase.Began) && dubleJumpEnable < 2)
                {
                    audiomanagerScriptReff.JumpSound();
                    jumpEnable = true;
                    if (allowDubleJump == true)
                    {
                        dubleJumpEnable++;
                    }
                    if (activateTornado == false)
                    {
                        // Under the tornado the mesh stays hidden, so no clip is chosen, but the
                        // jump itself still happens.
                        selectJumpAnim = UnityEngine.Random.Range(0, 2);
                        if (selectJumpAnim == 0)
                        {
                            myAnim.Play("jump");
                        }
                        else if (selectJumpAnim == 1)
                        {
                            myAnim.Play("jumpRol");
                        }
                    }
                    gravity = 370;
                    // Sets the vertical speed rather than adding to it, so a second jump restarts
                    // at 120 whatever the current fall speed.
                    moveDirection.y = playerJumpHeight;
                }
            }
        }
	}
	
    //Function to perform the player roll action
	void RoolTouch()
	{
		foreach (Touch t in Input.touches)
        {
            if (activateBoost == false && ropeRunAnim == false)
            {
                // Takes touches in the left half in the Began or Stationary phase; a finger that
                // moved this frame leaves rolling as it was.
                if (t.position.x < (Screen.width / 2))
                {
                    if (t.phase == TouchPhase.Began || t.phase == TouchPhase.Stationary)
                    {
                        kidTrailRenderer.active = true;
						//Deactive the Magnet when Character Rolling
						if(activateMagnet && !activateTornado)
						{
							// During a roll without the tornado the magnets are hidden, and
							// UpTouch shows them again on release.
							magnetInHand.active= false;
							magnetINHandNewChar[0].active=false;
							magnetINHandNewChar[1].active=false;
						}
						
						//set Roll Texture onlt at the time of Roll
                        if (activateTornado == false && spritePlayed == false && allowDubleJump == false)
                        {
                            // The astroboy mesh rolls as a sprite: the mesh is hidden and
                            // allRollSprite plays animation 0, 2 or 4 for choices 0, 1 or 2. Other
                            // meshes keep their model, crossfade Roll over 0.1 seconds, and show
                            // both new-character magnets again when the magnet is active.
                            if (PlayerMeshName.Equals("astroboy"))
                            {
                                playerMesh.active = false;
                                switch (PlayerPrefs.GetInt("PlayerTexture"))
                                {
                                    case 0:
                                        allRollSprite.gameObject.renderer.enabled = true;
                                        allRollSprite.PlayAnim(0);
                                        break;
                                        
                                    case 1:
										allRollSprite.gameObject.renderer.enabled = true;
										allRollSprite.PlayAnim(2);
                                        break;

                                    case 2:
										allRollSprite.gameObject.renderer.enabled = true;
										allRollSprite.PlayAnim(4);
                                        break;
                                }
                            }
                            else 
                            {
                                if (activateMagnet)
                                {
                                    magnetINHandNewChar[0].active = true;
                                    magnetINHandNewChar[1].active = true;
                                }
                                myAnim.CrossFade("Roll", 0.1f);
                            }

                            kidTrailRenderer.active = true;
                            // Stops this start step from repeating until the touch is released.
                            spritePlayed = true;
                        }
                        // Set on every qualifying touch, even when the start step above is
                        // skipped, for example during double jump.
                        rolling = true;
                    }
                }
            
            }
        }
	}
	
    //Function to perform the player up touch action
	void UpTouch()
	{
		foreach (Touch t in Input.touches)
        {
            // Any finger lifting anywhere, including a jump tap, ends the roll, because these
            // flags are not tied to the touch that started it.
            if (t.phase == TouchPhase.Canceled || t.phase == TouchPhase.Ended)
            {
                rolling = false;
                dubleRollBool = false;

                tornadoRollPlayed = false;
                spritePlayed = false;
                standTornadoPlayed = false;
                allowRoll = false;
                allRollSprite.gameObject.renderer.enabled = false;
                if (activateTornado == false)
                {
                    // Under the tornado the mesh stays hidden; ActivateTornado(false) shows it
                    // again.
                    playerMesh.active = true;
                }
                kidTrailRenderer.active = false;
				
				//Active Manget Back once Roll is released

                if (activateMagnet && !activateTornado)
                {
					magnetInHand.active=true;
					magnetINHandNewChar[0].active=true;
					magnetINHandNewChar[1].active=true;
                }
            }
        }
	}
	
	//Function to deactive the catch rope panel
	void DeactiveCatchRopePanel()
	{
		// Invoked by name 2.5 seconds after a RopeGrab contact.
		CatchRopePanel.SetActive(false);
	}
	
	//Function to deactive the rope obstacle panel
	void DeactiveRopeObstaclePanel()
	{
		// Invoked by name 2.5 seconds after the counter-6 rope hint appears.
		RopeObstaclePanel.SetActive(false);
	}
}
