/*
 * Runs the two power-up slots, the periodic run-speed increases and an eleven-step mission ladder
 * from one MonoBehaviour. A pickup enters through SetPowerUp, which fills or refreshes one of two
 * slots. Each slot has its own InvokeRepeating tick that drains a progress value from 1 toward 0,
 * and a named coroutine that undoes the effect when the duration ends. Durations come from store
 * upgrade counts in Awake. Mission state lives in PlayerPrefs: ManageMission sets targets for the
 * stored index, and CheckMission refreshes the remaining counts and marks met sub-goals. When all
 * three sub-goals are marked, the reward advances the index and ManageMission runs again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// Must share its GameObject with ObstacleEntryScript and AllArrayHolderScript, which Start fetches
/// with GetComponent. It also needs scene objects with the tags and names that Start looks up.
/// </summary>
public class PowerUpManager : MonoBehaviour
{
	/// <summary>
	/// Pickup counts for boost, 2x multiplier, magnet and shield. callingPowers increments them on
	/// every application, refreshes included, and ManageMission zeroes the one the current mission
	/// tracks.
	/// </summary>
	private int BoostPowerCount;
	private int DisPowerCount;
	private int MagPowerCount;
	private int ShildPowerCount;
	/// <summary>
	/// Slot one. SetPowerUp fills it first, and PowerReset sets it back to none when its duration
	/// ends.
	/// </summary>
	public PowerState CurrntPower;
	/// <summary>
	/// Slot two, used only when slot one is busy with a different power. PowerResetSEC clears it.
	/// </summary>
	public PowerState CurrentPower2;
	/// <summary>
	/// Seconds for the jumboCoin bar. SetPowersTime overwrites it in Awake from the
	/// JumboPowerCoinValue pref, so the 15 is replaced before gameplay.
	/// </summary>
	public int PowerTimeJumbo = 15;
	/// <summary>
	/// Speed tier read by ManageRange. SpeedBoster adds 0.1 per step, so from 2.1 three steps reach
	/// about 2.4, which moves the delay into the 70–89 second band.
	/// </summary>
	public float ForPlayerSpeed = 2.1f;
	public ClickManagerHUD clickmanager;
	/// <summary>
	/// Progress fractions for the two slots' bars. Each starts at 1, and the repeating ticks
	/// subtract 1/duration per second.
	/// </summary>
	float tim = 1;
	float _secondTim = 1;
	public Texture[] CoinTexture= new Texture[3];
	
	/// <summary>
	/// Shared power durations in seconds. They are static, so every instance sees the last values
	/// written by SetPowersTime; the 7 only holds until Awake runs it.
	/// </summary>
	public static float PowerTimeCoindubler = 7;
	public static float PowerTimeMultiPlyer =7;
	public static float PowerTimeMagnet=7;
	public static float PowerTimeSheild=7;
	public static float PowerTimeBoost=7;
	public static float PowerTimeDubleJump = 7;
	/// <summary>
	/// Delay in seconds before generatePower is first raised by Start, GeneratePowerUps or
	/// StartPowerUpCoourtinMethod.
	/// </summary>
	public static float TestValForPowerUp=7;
	/// <summary>
	/// Bounds of the random delay to the next power spawn. setRangeForPowerup rewrites both each
	/// time it schedules one.
	/// </summary>
	public static  float MinPowerRane=6;
    public static  float MaxPowerRange=15;

   	/// <summary>
   	/// Seconds between run-speed steps. Start picks 8 or 9, because integer Random.Range excludes
   	/// its upper bound. ManageRange then replaces it before the first wait whenever ForPlayerSpeed
   	/// falls in one of its bands.
   	/// </summary>
   	public int SpeedStepDelay;
	/// <summary>
	/// Raised on each magnet application, in either slot; this class never clears it.
	/// </summary>
	public bool PlayMagAnimBool;
	GameState gameManager;
	bool scoreMultiplierRunning = false;
	/// <summary>
	/// Shows 2x when a multiplier is applied and returns to 1x when either slot's reset runs.
	/// </summary>
	public UILabel scoreMultiplierLabel;
	public UILabel RewardCoinsLabel;
	/// <summary>
	/// Fixed messages that ProvideReward adds to a local dictionary, one for each mission index
	/// from 0 to 10.
	/// </summary>
	string missioncompltedText1="Mission 1 Completed";
	string missioncompltedText2="Mission 2 Completed";
	string missioncompltedText3="Mission 3 Completed";
	string missioncompltedText4="Mission 4 Completed";
	string missioncompltedText5="Mission 5 Completed";
	string missioncompltedText6="Mission 6 Completed";
	string missioncompltedText7="Mission 7 Completed";
	string missioncompltedText8="Mission 8 Completed";
	string missioncompltedText9="Mission 9 Completed";
	string missioncompltedText10="Mission 10 Completed";
	string missioncompltedText11="Mission 11 Completed";
	
	
	
	PlayerScript playerScript;
	
	/// <summary>
	/// Raised by ManagePowerRoutine when a spawn delay elapses; this class sets it but never lowers
	/// it.
	/// </summary>
	public bool generatePower = false;
	
	/// <summary>
	/// Cached in Start. The methods below assume Start has already run and these lookups succeeded.
	/// </summary>
	PlayerTextureChanger  PlyerTextChangerScript;
	GameObject PlyerMesh;
	Texture boostTexture;
	/// <summary>
	/// True while CoinDubler is active. A slot reset clears it only if the other slot doesn't also
	/// hold CoinDubler.
	/// </summary>
	public bool jumboActivated;
	Texture DubleJumpTexture;
	/// <summary>
	/// Seconds per upgrade step in SetPowersTime.
	/// </summary>
	float Startmultiplyer =3.5f;
	PlayerEventScript playerEventScriptReff;
	TrailRenderer BoostTrailRendere;
	ScoreManager scoreManagerScriptReff;
	public GameObject FirstGlowProgressbarIcon;
	public GameObject SecondGlowProgressbarIcon;
	/// <summary>
	/// Pickups counted by SetPowerUp across all power types, for the collect-N-powerups goals.
	/// ManageMission zeroes it only for missions 0, 9 and 10.
	/// </summary>
	int powerCollectCount=0;
	/// <summary>
	/// lukaM, coinM and scoreM hold absolute targets that ManageMission builds as goal plus current
	/// total. CheckMission compares the live totals against them.
	/// </summary>
	int lukaM=0;
	int coinM=0;
	int powerupM=0;
	float scoreM =0;
	CoinRot coinRotScriptReff;
	/// <summary>
	/// Durations are computed in Awake so they are ready before any Start runs and before a pickup
	/// can reach SetPowerUp.
	/// </summary>
	void Awake()
	{
		SetPowersTime();
	}
	void Start ()
	{
		// Each banner object must have its label as child 0 and its token sprite as child 1.
		ShowMissionLabel =ShowMissionHUD.transform.GetChild(0).GetComponent<UILabel>();
		MissionTokenSprite =ShowMissionHUD.transform.GetChild(1).GetComponent<UISprite>();
			
		ShowSubMissionFirstLabel =ShowSubMissionFirst.transform.GetChild(0).GetComponent<UILabel>();
		SubMissionFirstTokenSprite =ShowSubMissionFirst.transform.GetChild(1).GetComponent<UISprite>();
			
		ShowSubMissionSecondLabel =ShowSubMissionSecond.transform.GetChild(0).GetComponent<UILabel>();
		SubMissionSecondTokenSprite =ShowSubMissionSecond.transform.GetChild(1).GetComponent<UISprite>();
			
		ShowSubMissionThirdLabel =ShowSubMissionThird.transform.GetChild(0).GetComponent<UILabel>();
		SubMissionThirdTokenSprite =ShowSubMissionThird.transform.GetChild(1).GetComponent<UISprite>();
			
		obstacleEntryScriptReff = GetComponent<ObstacleEntryScript>();
		arrayHolderScriptReff = GetComponent<AllArrayHolderScript>();
	
		// Restores the check marks of sub-goals finished in an earlier session. Unfinished ones
		// keep the sprite set in the scene.
		if(PlayerPrefs.GetString("FirstSubmission").Equals("Completed"))					
		{
			FirstSubmission.spriteName="button_ckecked";
		}
		if(PlayerPrefs.GetString("SecondSubmission").Equals("Completed"))					
		{
			SecondSubmission.spriteName="button_ckecked";
		}
		if(PlayerPrefs.GetString("ThirdSubmission").Equals("Completed"))					
		{
			ThirdSubmission.spriteName="button_ckecked";
		}
		// These tagged and named objects must exist when Start runs; otherwise the GetComponent
		// chained on the lookup throws and the remaining references stay unset.
		BoostTrailRendere = GameObject.FindGameObjectWithTag("BoostTrailRender").GetComponent<TrailRenderer>();
		PlyerMesh = GameObject.FindGameObjectWithTag("PlayerMeshTag");
		playerEventScriptReff = GameObject.FindGameObjectWithTag("AnimObject").GetComponent<PlayerEventScript>();
		scoreManagerScriptReff = GameObject.Find("GameManager").GetComponent<ScoreManager>();
		PlyerTextChangerScript = PlyerMesh.GetComponent<PlayerTextureChanger>();
		playerScript=	GameObject.FindGameObjectWithTag("MyPlayer").GetComponent<PlayerScript>();
		coinRotScriptReff = GameObject.Find("CoinCollector").GetComponent<CoinRot>();
		// Forces normal game speed in case a pause left timeScale at 0.
		Time.timeScale = 1;
		gameManager =GameObject.Find("GameManager").GetComponent<GameState>();
		CurrntPower =  PowerState.none;
		SpeedStepDelay =UnityEngine.Random.Range(8,10);

		// When PlaygameAgain is 1, gameplay starts at once with the same calls as
		// PlayerManageSpeedMethod. The flag is then cleared, so the next Start won't repeat this
		// unless it is set again.
		if(PlayerPrefs.GetInt("PlaygameAgain") == 1)
		{
			StartCoroutine("SpeedBoost");
			obstacleEntryScriptReff.GenerateObstacleInGamePlay();
			arrayHolderScriptReff.GenerateCoinAndPlatFormPatrnCorotin();
			playerScript.StartDailyChalangeMethod();
			// The first spawn is scheduled only when TutorailScene is 1.
			if(PlayerPrefs.GetInt("TutorailScene") == 1)
			{
				Invoke("ManagePowerRoutine",TestValForPowerUp);
			}
			PlayerPrefs.SetInt("PlaygameAgain",0);
		}
		// Mission setup runs on every Start, whether or not gameplay was started above.
		ManageMission();
		
		// Mission18 is a zero-based index, so index 0 shows as 1.
		MissionNoLabel.text =(PlayerPrefs.GetInt("Mission18")+1).ToString();
	}
	/// <summary>
	/// Polls each frame for distance missions, whose progress has no pickup event to trigger
	/// CheckMission. Each branch runs once, because its pref moves from 1 to 2.
	/// </summary>
	void Update()
	{
		// Example: mission 3 started at distance 1200 sets scoreM to 6200. Once DistanceCoverd
		// reaches 6200, CheckMission runs and the flag becomes 2.
		if(scoreManagerScriptReff.DistanceCoverd >= scoreM && PlayerPrefs.GetInt("DistanceMissionComplete") == 1)
		{
			CheckMission();
			PlayerPrefs.SetInt("DistanceMissionComplete",2);
		}else if(Time.timeScale == 0 && PlayerPrefs.GetInt("ForDistanceMission") == 1)
		{
			CheckMission();
			PlayerPrefs.SetInt("ForDistanceMission",2);
		}
	}
	/// <summary>
	/// Starts the same gameplay routines as the PlaygameAgain path in Start.
	/// </summary>
	public void PlayerManageSpeedMethod()
	{
		StartCoroutine("SpeedBoost");
		obstacleEntryScriptReff.GenerateObstacleInGamePlay();
		arrayHolderScriptReff.GenerateCoinAndPlatFormPatrnCorotin();
		playerScript.StartDailyChalangeMethod();
	}
	/// <summary>
	/// After TestValForPowerUp seconds, raises the spawn flag, but only when TutorailScene is 1.
	/// </summary>
	public void StartPowerUpCoourtinMethod()
	{
		if(PlayerPrefs.GetInt("TutorailScene") == 1)
		{
			Invoke("ManagePowerRoutine",TestValForPowerUp);
		}
	}
	/// <summary>
	/// StopAllCoroutines halts SpeedBoost, any pending PowerReset or PowerResetSEC, and the banner
	/// coroutines. It does not stop the InvokeRepeating ticks or a pending ManagePowerRoutine
	/// invoke, which Unity tracks separately from coroutines.
	/// </summary>
	public void StopAllCoroutinInPowerUpmanager()
	{
		StopAllCoroutines();
		obstacleEntryScriptReff.StopAllCorutinsObstacle();
		arrayHolderScriptReff.StopCoinAndPlatFormPatrnCorotin();
	}
	/// <summary>
	/// Each duration is (upgrade count + 2) × 3.5 seconds: count 0 gives 7 and count 2 gives 14.
	/// storeInformation must be assigned in the scene, since this runs from Awake.
	/// </summary>
	public void SetPowersTime()
	{
		storeInformation.GetjamboTime();               
		PowerTimeCoindubler =(storeInformation.PowerCountCoinDubler+2)*Startmultiplyer;
		PowerTimeMagnet =(storeInformation.PowerCountMagnet+2)*Startmultiplyer;
		PowerTimeMultiPlyer =(storeInformation.PowerCountDistanceDubler+2)*Startmultiplyer;
		PowerTimeSheild =(storeInformation.PowerCountShild+2)*Startmultiplyer;
		PowerTimeBoost =(storeInformation.PowerCountBoost+2)*Startmultiplyer;
		PowerTimeDubleJump =(storeInformation.PowerCountDubleJump+2)*Startmultiplyer;
		// The jumbo duration comes straight from the pref as whole seconds and isn't scaled by
		// upgrades.
		PowerTimeJumbo = PlayerPrefs.GetInt("JumboPowerCoinValue");
	}
	/// <summary>
	/// Takes one speed step while playerRunSpeed is under 78: +0.1 to the tier and +2 to
	/// playerRunSpeed and PlayerOldSpeed. Example: at 76 it steps to 78, and the next call stops
	/// the chain.
	/// </summary>
	private void SpeedBoster()
	{
		
		if(playerScript.playerRunSpeed<78)
		{
			
			ForPlayerSpeed +=0.1f;
			playerScript.playerRunSpeed +=2;
			playerScript.PlayerOldSpeed +=2;
			playerScript.TriggerSpeed=true;
		}else{
			// Name-based StopCoroutine ends every SpeedBoost instance, including the one the
			// caller just started, so no further step is scheduled.
			StopCoroutine("SpeedBoost");
		}
	}
	
	/// <summary>
	/// Each pass picks a delay, waits, then starts a fresh instance before stepping. The fresh
	/// instance runs ManageRange and reaches its wait synchronously, so its delay uses the tier
	/// from before this step's +0.1. Starting it by name lets SpeedBoster's StopCoroutine reach it.
	/// </summary>
	IEnumerator SpeedBoost()
	{
		ManageRange();
		yield return new WaitForSeconds(SpeedStepDelay);
		StartCoroutine("SpeedBoost");
		SpeedBoster();
		
	}
	/// <summary>
	/// Sets the wait between speed steps, in seconds, based on ForPlayerSpeed. There are gaps, e.g.
	/// 2.5–2.6 and 2.9–3.0, and values above 3.5 match no branch; in those cases the previous
	/// SpeedStepDelay is kept. Because of float accumulation, 2.1 plus 0.1 steps may fall just either
	/// side of a bound.
	/// </summary>
	private void ManageRange()
	{
		if(ForPlayerSpeed >=2.1f && ForPlayerSpeed<=2.3f)
		{
			// Integer Random.Range excludes its upper bound, so this gives 50–59 seconds. An exact
			// 2.3 takes this branch, not the next.
			SpeedStepDelay = UnityEngine.Random.Range(50,60);
		}else if(ForPlayerSpeed >=2.3f && ForPlayerSpeed<=2.5f)
		{
			SpeedStepDelay = UnityEngine.Random.Range(70,90);
		}else if(ForPlayerSpeed >=2.6f && ForPlayerSpeed<=2.9f)
		{
			SpeedStepDelay = UnityEngine.Random.Range(90,120);
		}else if(ForPlayerSpeed >=3 && ForPlayerSpeed<=3.5f)
		{
			SpeedStepDelay = UnityEngine.Random.Range(120,150);
		}
	}	
	/// <summary>
	/// Counting and the mission check run before any slot logic. A power already in a slot is
	/// refreshed in that slot; otherwise it goes to slot one if that is empty, then to slot two.
	/// </summary>
	public void SetPowerUp(PowerState power)
	{
		powerCollectCount++;
		CheckMission();
		if(CurrntPower == power)
		{
			
			// Refreshes slot one. The bar returns to full and the glow icon is hidden. The pending
			// expiry is stopped, and the tick is cancelled and restarted so only one Repeate stays
			// scheduled. callingPowers then starts a new full-length PowerReset.
			tim =1;
			FirstGlowProgressbarIcon.SetActive(false);
			// StopCoroutine by string only reaches coroutines started by that name, which is why
			// callingPowers starts PowerReset with a string.
			StopCoroutine("PowerReset");
            CancelInvoke("Repeate");
            InvokeRepeating("Repeate",.5f,1);
			callingPowers(power);
		}else if(CurrentPower2 ==power)
		{
			_secondTim =1;
			SecondGlowProgressbarIcon.SetActive(false);
			StopCoroutine("PowerResetSEC");
            CancelInvoke("RepeateSecondPower");
            InvokeRepeating("RepeateSecondPower",.5f,1);
			callingSecondPowers(power);
		}
			
		// The CurrentPower2 != power test stops one power from filling both slots. When both slots
		// hold other powers, the new power is counted for missions but never applied.
		if(CurrntPower == PowerState.none &&CurrentPower2 !=power)
		{
			// After a refresh above, neither branch here can match the same power. Each needs the
			// other slot not to hold it, and a refreshed slot isn't none.
			CurrntPower = power;
			// The tick starts after 0.5 s and repeats every second, draining tim toward 0 over the
			// power's duration.
			InvokeRepeating("Repeate",.5f,1);
			callingPowers(CurrntPower);
		}else if(CurrentPower2 == PowerState.none &&CurrntPower !=power)
		{
			CurrentPower2 = power;
			InvokeRepeating("RepeateSecondPower",.5f,1);
			callingSecondPowers(CurrentPower2);
		}
		
	}
	
	/// <summary>
	/// Ends slot one's power after the given seconds. It undoes only that power's effect, and only
	/// when slot two doesn't hold the same power; then it empties the slot and stops the tick. The
	/// 1x label and scoreMultiplierRunning are reset whatever the power was.
	/// </summary>
	IEnumerator PowerReset(float seconds)
	{
		
		yield return new WaitForSeconds(seconds);
		clickmanager.progressSliderUpdate(1);
		
		if(CurrntPower == PowerState.invisiblity && CurrentPower2 !=PowerState.invisiblity)
		{
			playerScript.ActivateTornado = false;
		}else if(CurrntPower == PowerState.magnet && CurrentPower2 !=PowerState.magnet)
		{
			playerScript.ActivateMagnet = false;
		}else if(CurrntPower == PowerState.CoinDubler && CurrentPower2 !=PowerState.CoinDubler)
		{
			jumboActivated = false;
		}else if(CurrntPower == PowerState.nxMultiplyer && CurrentPower2 !=PowerState.nxMultiplyer)
		{
			// Returns the distance factor to 1 and lowers the shown multiplier count by one.
			scoreManagerScriptReff.DefaultDisVal =1;
			scoreManagerScriptReff.showMultiplyer--;
		}else if(CurrntPower == PowerState.DubleJump && CurrentPower2 !=PowerState.DubleJump)
		{
			playerScript.AllowDubleJump = false;
			PlyerTextChangerScript.EyeBlinkOn();
		}else if(CurrntPower == PowerState.BoostPowerup && CurrentPower2 !=PowerState.BoostPowerup)
		{
			// Reverses ControlBoostSpeed: animation speed goes back to the value saved there and
			// run speed back to PlayerOldSpeed. ActiveBoost is cleared so the next boost saves
			// fresh values.
			playerScript.myAnim["kidRunNew"].speed = defaultRunAnimSpeed;
			PlyerTextChangerScript.EyeBlinkOn();
			playerScript.PlayerRunSpeed = playerScript.PlayerOldSpeed;
			playerScript.TriggerSpeed =true;
			playerScript.hitwithObstacle = true;
			playerEventScriptReff.ReduceSpeed();
			playerScript.ActiveBoost=false;
			BoostTrailRendere.enabled = false;
		}
		CurrntPower = PowerState.none;
		tim =1;
		scoreMultiplierRunning = false;
		scoreMultiplierLabel.text = "1x";
    	clickmanager.invisibleProgressPowerImage();
		// With the tick cancelled here, no later Repeate call redraws the bar after the reset.
		CancelInvoke("Repeate");
	}
	/// <summary>
	/// Twin of PowerReset for slot two, with the slot tests swapped. It also resets the shared 1x
	/// label.
	/// </summary>
	IEnumerator PowerResetSEC(float seconds)
	{
		
		yield return new WaitForSeconds(seconds);
		clickmanager.secondProgressSliderUpdate(1);
		
		if(CurrentPower2 == PowerState.invisiblity && CurrntPower !=PowerState.invisiblity)
		{
			playerScript.ActivateTornado = false;
		}else if(CurrentPower2 == PowerState.magnet && CurrntPower !=PowerState.magnet)
		{
			playerScript.ActivateMagnet = false;
		}else if(CurrentPower2 == PowerState.CoinDubler && CurrntPower !=PowerState.CoinDubler)
		{
			jumboActivated = false;
		}else if(CurrentPower2 == PowerState.nxMultiplyer && CurrntPower !=PowerState.nxMultiplyer)
		{
			scoreManagerScriptReff.DefaultDisVal =1;
			scoreManagerScriptReff.showMultiplyer--;
		}else 
		if(CurrentPower2 == PowerState.DubleJump && CurrntPower !=PowerState.DubleJump)
		{
			playerScript.AllowDubleJump = false;
			PlyerTextChangerScript.EyeBlinkOn();
		}else if(CurrentPower2 == PowerState.BoostPowerup && CurrntPower !=PowerState.BoostPowerup)
		{
			playerScript.myAnim["kidRunNew"].speed = defaultRunAnimSpeed;
			PlyerTextChangerScript.EyeBlinkOn();
			playerScript.PlayerRunSpeed = playerScript.PlayerOldSpeed;
			playerScript.TriggerSpeed =true;
			playerScript.hitwithObstacle = true;
			playerEventScriptReff.ReduceSpeed();
			playerScript.ActiveBoost=false;
			BoostTrailRendere.enabled = false;
		}
		CurrentPower2 = PowerState.none;
		_secondTim =1;
		scoreMultiplierRunning = false;
		scoreMultiplierLabel.text = "1x";
    	clickmanager.invisibleSecondProgressPowerImage();
		CancelInvoke("RepeateSecondPower");
	}
	/// <summary>
	/// Per-second tick for slot one. It subtracts 1/duration of the active power and sends the
	/// fraction to the bar. Example: a 7 s magnet subtracts about 0.143 per tick, ticks at 0.5, 1.5
	/// … 6.5 s bring it near 0, and PowerReset ends it at 7 s. With slot one empty, no branch
	/// matches and the bar is only redrawn.
	/// </summary>
	void Repeate()
    {
		
		if(CurrntPower == PowerState.CoinDubler)
		{
			tim = tim-(1/PowerTimeCoindubler);
		}else if(CurrntPower == PowerState.magnet)
		{
			tim = tim-(1/PowerTimeMagnet);
		}else if(CurrntPower == PowerState.invisiblity)
		{
			tim = tim-(1/PowerTimeSheild);
		}else if(CurrntPower == PowerState.nxMultiplyer)
		{
			tim = tim-(1/PowerTimeMultiPlyer);
		}else if(CurrntPower == PowerState.BoostPowerup)
		{
			tim = tim-(1/PowerTimeBoost);
		}else if(CurrntPower == PowerState.jumboCoin)
		{
			// PowerTimeJumbo is an int, so the 1f keeps this a float division; 1/int would
			// truncate to 0. The other branches divide by float durations already.
			tim = tim-(1f/PowerTimeJumbo);
		}else if(CurrntPower == PowerState.DubleJump)
		{
			tim = tim-(1/PowerTimeDubleJump);
		}
		clickmanager.progressSliderUpdate(tim);
    }
	/// <summary>
	/// Slot-two tick, with the same rules as Repeate applied to _secondTim.
	/// </summary>
	void RepeateSecondPower()
    {
		
		if(CurrentPower2 == PowerState.CoinDubler)
		{
			_secondTim = _secondTim-(1/PowerTimeCoindubler);
		}else if(CurrentPower2 == PowerState.magnet)
		{
			_secondTim = _secondTim-(1/PowerTimeMagnet);
		}else if(CurrentPower2 == PowerState.invisiblity)
		{
			_secondTim = _secondTim-(1/PowerTimeSheild);
		}else if(CurrentPower2 == PowerState.nxMultiplyer)
		{
			_secondTim = _secondTim-(1/PowerTimeMultiPlyer);
		}else if(CurrentPower2 == PowerState.BoostPowerup)
		{
			_secondTim = _secondTim-(1/PowerTimeBoost);
		}else if(CurrentPower2 == PowerState.jumboCoin)
		{
			_secondTim =_secondTim -(1f/PowerTimeJumbo);
		}else if(CurrentPower2 == PowerState.DubleJump)
		{
			_secondTim =_secondTim-(1/PowerTimeDubleJump);
		}
		clickmanager.secondProgressSliderUpdate(_secondTim);
    }	
	
    /// <summary>
    /// Applies a power for slot one and starts its expiry. PowerReset is started by name so
    /// SetPowerUp can cancel it on a refresh. Refreshes run this again, so the mission counters and
    /// effect setters here repeat on every pickup.
    /// </summary>
    private void callingPowers(PowerState selectedPower)
	{
		switch(selectedPower)
		{
			case PowerState.CoinDubler:								
				StartCoroutine("PowerReset",PowerTimeCoindubler);
				jumboActivated =true;		
				clickmanager.showProgressPowerImage("jumboStar_circle","CoinDoubler_icon_GLow");				
				break;

			case PowerState.invisiblity:
				StartCoroutine("PowerReset",PowerTimeSheild);
				ShildPowerCount++;
				playerScript.ActivateTornado = true;
				clickmanager.showProgressPowerImage("shieldmultiplier_icon","shieldmultiplier_icon_Glow");
				break;

			case PowerState.magnet:
					PlayMagAnimBool=true;
					MagPowerCount++;
					StartCoroutine("PowerReset",PowerTimeMagnet);
					playerScript.ActivateMagnet = true;
				clickmanager.showProgressPowerImage("megnetpower_icon","megnetpower_icon_Glow");
				break;

			case PowerState.nxMultiplyer:
				StartCoroutine("PowerReset",PowerTimeMultiPlyer);
				DisPowerCount++;
				clickmanager.showProgressPowerImage("coinmultiplier_icon","multiplierGlow_icon");
				scoreMultiplierRunning = true;
				scoreMultiplierLabel.text = "2x";            
				break;
				
			case PowerState.BoostPowerup:	
				// Boost zeroes playerScript.life, and the distance goals of missions 4, 7 and 8
				// require life below 1.
				playerScript.life = 0;			
				StartCoroutine("PowerReset",PowerTimeBoost);
				BoostPowerCount++;

				// On a refresh while ActiveBoost is set, ControlBoostSpeed does nothing, so speed
				// and animation aren't stacked; only the expiry restarts.
				ControlBoostSpeed();
				clickmanager.showProgressPowerImage("boosts","Boost_icon_Glow" );
				PlyerTextChangerScript.CencelBlinkOn();
				break;
			case PowerState.DubleJump:
				StartCoroutine("PowerReset",PowerTimeDubleJump);
				playerScript.AllowDubleJump = true;
				// Must follow the AllowDubleJump assignment, because ChangeDublejumpTexture swaps
				// the texture only when that flag is true.
				ChangeDublejumpTexture();
				clickmanager.showProgressPowerImage("DoubleJump_Circle","DoubleJump_icon_Glow" );
				PlyerTextChangerScript.CencelBlinkOn();
				break;
		}
	}		
	
	/// <summary>
	/// Slot-two twin of callingPowers. It starts PowerResetSEC, a different name, so slot one's
	/// StopCoroutine("PowerReset") leaves it running.
	/// </summary>
	private void callingSecondPowers(PowerState selectedPower)
	{
		switch(selectedPower)
		{
			case PowerState.CoinDubler:
				StartCoroutine("PowerResetSEC",PowerTimeCoindubler);
				jumboActivated=true;				
				clickmanager.showSecondProgressPowerImage("jumboStar_circle","CoinDoubler_icon_GLow");				
				break;

			case PowerState.invisiblity:
				StartCoroutine("PowerResetSEC",PowerTimeSheild);
				ShildPowerCount++;
				playerScript.ActivateTornado = true;
				clickmanager.showSecondProgressPowerImage("shieldmultiplier_icon","shieldmultiplier_icon_Glow");
				break;

			case PowerState.magnet:
					PlayMagAnimBool=true;
					MagPowerCount++;
					StartCoroutine("PowerResetSEC",PowerTimeMagnet);
					playerScript.ActivateMagnet = true;
				clickmanager.showSecondProgressPowerImage("megnetpower_icon","megnetpower_icon_Glow");
				break;

			case PowerState.nxMultiplyer:
				StartCoroutine("PowerResetSEC",PowerTimeMultiPlyer);
				DisPowerCount++;
				clickmanager.showSecondProgressPowerImage("coinmultiplier_icon","multiplierGlow_icon");
				scoreMultiplierRunning = true;
				scoreMultiplierLabel.text = "2x";            
				break;
				
			case PowerState.BoostPowerup:	
				playerScript.life = 0;			
				StartCoroutine("PowerResetSEC",PowerTimeBoost);
				BoostPowerCount++;
				ControlBoostSpeed();
				clickmanager.showSecondProgressPowerImage("boosts","Boost_icon_Glow" );
				PlyerTextChangerScript.CencelBlinkOn();
				break;
			case PowerState.DubleJump:
				StartCoroutine("PowerResetSEC",PowerTimeDubleJump);
				playerScript.AllowDubleJump = true;
				ChangeDublejumpTexture();
				clickmanager.showSecondProgressPowerImage("DoubleJump_Circle","DoubleJump_icon_Glow" );
				PlyerTextChangerScript.CencelBlinkOn();
				break;
		}
	}	
	/// <summary>
	/// Raises generatePower after TestValForPowerUp seconds. Each call adds its own invoke.
	/// </summary>
	public void GeneratePowerUps()
	{
		Invoke("ManagePowerRoutine",TestValForPowerUp);
	}
	
	private void ManagePowerRoutine()
	{		
		generatePower = true;
	}
	
	/// <summary>
	/// Applies boost only when ActiveBoost is false, so defaultRunAnimSpeed and PlayerOldSpeed keep
	/// the pre-boost values that the resets restore. Example: animation speed 1 and run speed 30
	/// become 1.5 and 70, with 1 and 30 saved.
	/// </summary>
	private void ControlBoostSpeed()
	{		
		PlyerTextChangerScript.CencelBlinkOn();
		if(playerScript.ActiveBoost == false)
		{
			// BoostTextureArray needs at least five entries. A PlayerTexture value outside 0–4
			// keeps whatever boostTexture held before, which is null on first use.
			switch(PlayerPrefs.GetInt("PlayerTexture"))
			{
				case 0:
					boostTexture= BoostTextureArray[0];			
					break;
				case 1:
					boostTexture= BoostTextureArray[1];
					break;
				case 2:
					boostTexture= BoostTextureArray[2];
					break;
				case 3:
					boostTexture= BoostTextureArray[3];
					break;
				case 4:
					boostTexture= BoostTextureArray[4];
					break;
			}
			// Saved before the multiply, so the reset can restore the exact pre-boost speed.
			defaultRunAnimSpeed = playerScript.myAnim["kidRunNew"].speed;
			playerScript.myAnim["kidRunNew"].speed *=1.5f;
			PlyerMesh.renderer.material.mainTexture = boostTexture;
			playerScript.ActiveBoost = true;
			playerScript.PlayerOldSpeed = playerScript.PlayerRunSpeed;
			playerScript.TriggerSpeed =true;
			playerScript.PlayerRunSpeed +=40;
			BoostTrailRendere.enabled = true;
		}
	}
	/// <summary>
	/// Picks the texture the same way as ControlBoostSpeed, from dublehumpsArray by the
	/// PlayerTexture pref, and applies it only while double jump is allowed.
	/// </summary>
	void ChangeDublejumpTexture()
	{
		if(playerScript.AllowDubleJump == true)
		{
			PlyerTextChangerScript.CencelBlinkOn();
			switch(PlayerPrefs.GetInt("PlayerTexture"))
			{
				case 0:
					DubleJumpTexture= dublehumpsArray[0];			
					break;
				case 1:
					DubleJumpTexture= dublehumpsArray[1];
					break;
				case 2:
					DubleJumpTexture= dublehumpsArray[2];
					break;
				case 3:
					DubleJumpTexture= dublehumpsArray[3];
					break;
				case 4:
					DubleJumpTexture= dublehumpsArray[4];
					break;
			}
			PlyerMesh.renderer.material.mainTexture = DubleJumpTexture;		
		}
	}
	#region Mission Controll
	/// <summary>
	/// Pause-screen copies of the three goals. ManageMission sets the plain text and CheckMission
	/// appends the remaining counts.
	/// </summary>
	public UILabel FirstMissionGamePauseLabel;
	public UILabel SecondMissionGamePauseLabel;
	public UILabel ThirdMissionGamePauseLabel;
	public GameObject ShowMissionHUD;
	public GameObject ShowSubMissionFirst;
	public GameObject ShowSubMissionSecond;
	public GameObject ShowSubMissionThird;
	/// <summary>
	/// Mission-panel goal texts, set once per mission by ManageMission.
	/// </summary>
	public UILabel FirstMissionLabel;				
	public UILabel SecondMissionLabel;
	public UILabel ThirdMissionLabel;
	public UILabel MissionNoLabel;
	
	/// <summary>
	/// Banner labels and token sprites, found as children 0 and 1 in Start.
	/// </summary>
	UILabel ShowMissionLabel;
	UILabel ShowSubMissionFirstLabel;
	UILabel ShowSubMissionSecondLabel;
	UILabel ShowSubMissionThirdLabel;
	
	
	UISprite MissionTokenSprite;
	UISprite SubMissionFirstTokenSprite;
	UISprite SubMissionSecondTokenSprite;
	UISprite SubMissionThirdTokenSprite;
	
	/// <summary>
	/// Source of the upgrade counts for SetPowersTime; Awake needs it.
	/// </summary>
	public StoreScript storeInformation;
	/// <summary>
	/// Check-mark sprites for the three sub-goals. Start sets them from prefs, and
	/// AllSubmissionComplet blanks them.
	/// </summary>
	public UISprite FirstSubmission;				
	public UISprite SecondSubmission;				
	public UISprite ThirdSubmission;				
	

	/// <summary>
	/// Both arrays are indexed by the PlayerTexture pref, 0 to 4.
	/// </summary>
	public Texture[] dublehumpsArray;
	public Texture[] BoostTextureArray;
	/// <summary>
	/// Animation speed saved by ControlBoostSpeed and restored by either slot's reset.
	/// </summary>
	private float defaultRunAnimSpeed;
	
	/// <summary>
	/// Copy of the Mission18 pref taken in ManageMission. Every mission switch reads this copy, not
	/// the pref.
	/// </summary>
	int CurrentLevel;
	ObstacleEntryScript obstacleEntryScriptReff;
	AllArrayHolderScript arrayHolderScriptReff;

	/// <summary>
	/// Remaining amounts shown on the pause labels. ManageMission seeds each tracked one with the
	/// full goal, and CheckMission stops updating one once it is no longer positive.
	/// </summary>
	public int coinLeft,scoreLeft,powerCollectLeft,animalKillLeft,largeBaricadeLeft,smallBaricadeLeft,jumboPowerLeft,boostPowerLeft,disPowerLeft,shildPowerLeft,megPowerLeft;

	/// <summary>
	/// Sets up the mission at the stored index. Coin and distance targets are stored as current
	/// total plus goal, so progress counts from now: with 1200 coins already, mission 0 sets coinM
	/// to 1450 and coinLeft to 250. Counters that a goal uses are zeroed. An index above 10 matches
	/// no case, and CheckMission then finds none either.
	/// </summary>
	void ManageMission()
	{
		CurrentLevel = ReturnLevelno();
		switch(CurrentLevel)
		{
			case 0:
				playerScript.LukaDead =0;
				lukaM=20;
				coinM =250+scoreManagerScriptReff.totalCoinCollect;
                powerCollectCount =0;
				coinLeft =250;
				powerCollectLeft =5;
				animalKillLeft =20;

				FirstMissionLabel.text="Kill 20 Enemy";				
				SecondMissionLabel.text="Collect 250 Coins";
				ThirdMissionLabel.text="Collect 5 Powerups";				
				RewardCoinsLabel.text = "500 Coins";
				
				FirstMissionGamePauseLabel.text="Kill 20 Enemy";				
				SecondMissionGamePauseLabel.text="Collect 250 Coins";
				ThirdMissionGamePauseLabel.text="Collect 5 Powerups";				


				break;
			case 1:
				playerScript.LargeBrCount = 0;
				coinM =500+scoreManagerScriptReff.totalCoinCollect;
				MagPowerCount =0;
				coinLeft =500;
				largeBaricadeLeft =10;
				megPowerLeft =5;

				FirstMissionLabel.text="Collect 500 Coins";
				SecondMissionLabel.text="Collect 5 Magnet Power";
				ThirdMissionLabel.text="Slide below 10 Bericades";				
				RewardCoinsLabel.text = "500 Coins";

				FirstMissionGamePauseLabel.text="Collect 500 Coins";
				SecondMissionGamePauseLabel.text="Collect 5 Magnet Power";
				ThirdMissionGamePauseLabel.text="Slide below 10 Bericades";				
				
				break;
			case 2:
				playerScript.LukaDead =0;
				playerScript.SmallBrCount = 0;
				lukaM =25;
				coinM =1000+scoreManagerScriptReff.totalCoinCollect;
				coinLeft =1000;
				animalKillLeft =25;
				smallBaricadeLeft =30;
				FirstMissionLabel.text="Kill 25 Enemy";
				SecondMissionLabel.text="Collect 1000 coins";
				ThirdMissionLabel.text="Jump over 30 time over small bericade";				
				RewardCoinsLabel.text = "500 Coins";

				FirstMissionGamePauseLabel.text="Kill 25 Enemy";
				SecondMissionGamePauseLabel.text="Collect 1000 coins";
				ThirdMissionGamePauseLabel.text="Jump over 30 time over small bericade";				



				break;
			case 3:
				playerScript.LukaDead =0;
				lukaM =35;
				scoreM =5000+ scoreManagerScriptReff.DistanceCoverd;
    			// Distance missions arm both Update polls by setting their prefs to 1.
    			PlayerPrefs.SetInt("DistanceMissionComplete",1);	
    			PlayerPrefs.SetInt("ForDistanceMission",1);	
				scoreLeft =5000;
				animalKillLeft =35;
				shildPowerLeft =5;
				FirstMissionLabel.text="Kill 35 Enemy";
				SecondMissionLabel.text="Cover 5000 distance";
				ThirdMissionLabel.text="Collect 5 time shield power";
				RewardCoinsLabel.text = "500 Coins";
				
				FirstMissionGamePauseLabel.text="Kill 35 Enemy";
				SecondMissionGamePauseLabel.text="Cover 5000 distance";
				ThirdMissionGamePauseLabel.text="Collect 5 time shield power";
				
				ShildPowerCount=0;
			break;
			case 4:

				scoreM =7000+ scoreManagerScriptReff.DistanceCoverd;
                coinM =1500+scoreManagerScriptReff.totalCoinCollect;
				coinLeft =1500;
				scoreLeft =7000;
				disPowerLeft =5;
    			PlayerPrefs.SetInt("DistanceMissionComplete",1);	
    			PlayerPrefs.SetInt("ForDistanceMission",1);	
				FirstMissionLabel.text="Collect 1500 coins";
				SecondMissionLabel.text="Cover 7000 distance";
				ThirdMissionLabel.text="Collect 5 time 2x Multiplyer power";				
				RewardCoinsLabel.text = "500 Coins";
				
				FirstMissionGamePauseLabel.text="Collect 1500 coins";
				SecondMissionGamePauseLabel.text="Cover 7000 distance";
				ThirdMissionGamePauseLabel.text="Collect 5 time 2x Multiplyer power";				
				
				DisPowerCount =0;
				
				break;
			case 5:
				// Jumbo pickups are counted on CoinRot, not by SetPowerUp, so the counter is reset
				// there.
				coinRotScriptReff.JamboCollectCount=0;
				playerScript.LukaDead =0;
				lukaM =40;
				coinM =1500+scoreManagerScriptReff.totalCoinCollect;
				coinLeft =1500;
				animalKillLeft =40;
				jumboPowerLeft =5;
				FirstMissionLabel.text="Kill 40 Enemy";
				SecondMissionLabel.text="Collect 1500 coins";
				ThirdMissionLabel.text="Collect 5 time JumboCoin power";
				RewardCoinsLabel.text = "500 Coins";
				

				FirstMissionGamePauseLabel.text="Kill 40 Enemy";
				SecondMissionGamePauseLabel.text="Collect 1500 coins";
				ThirdMissionGamePauseLabel.text="Collect 5 time JumboCoin power";				

				break;
			case 6:
				coinRotScriptReff.JamboCollectCount=0;
				coinM =2000+scoreManagerScriptReff.totalCoinCollect;
				BoostPowerCount =0;
				coinLeft =2000;
				jumboPowerLeft =5;
				boostPowerLeft =5;
				FirstMissionLabel.text="Collect 5 time Boost power";
				SecondMissionLabel.text="Collect 2000 coins";
				ThirdMissionLabel.text="Collect 5 time Jumbo Power";				
				RewardCoinsLabel.text = "500 Coins";
				

				FirstMissionGamePauseLabel.text="Collect 5 time Boost power";
				SecondMissionGamePauseLabel.text="Collect 2000 coins";
				ThirdMissionGamePauseLabel.text="Collect 5 time Jumbo Power";				
				
				break;
			case 7:
				playerScript.SmallBrCount = 0;
				playerScript.LargeBrCount = 0;
				scoreM =15000+scoreManagerScriptReff.DistanceCoverd;
    			PlayerPrefs.SetInt("DistanceMissionComplete",1);	
    			PlayerPrefs.SetInt("ForDistanceMission",1);	
				scoreLeft =15000;
				largeBaricadeLeft =10;
				smallBaricadeLeft =35;
				FirstMissionLabel.text="Jump over 35 time small bericade";
				SecondMissionLabel.text="Cover 15000 meter distance";
				ThirdMissionLabel.text="Slide 30 time from large bericade";				
				RewardCoinsLabel.text = "500 Coins";
				
				FirstMissionGamePauseLabel.text="Jump over 35 time small bericade";
				SecondMissionGamePauseLabel.text="Cover 15000 meter distance";
				ThirdMissionGamePauseLabel.text="Slide 30 time from large bericade";				

				break;
			case 8:
				scoreM =20000+scoreManagerScriptReff.DistanceCoverd;
				coinM =5000+scoreManagerScriptReff.totalCoinCollect;
				coinLeft =5000;
				scoreLeft =20000;
    			PlayerPrefs.SetInt("DistanceMissionComplete",1);	
    			PlayerPrefs.SetInt("ForDistanceMission",1);	
				FirstMissionLabel.text="Collect 5000 coin";
				SecondMissionLabel.text="Cover 20000 meter distance";
				// The third goal has no counter; CheckMission ties it to the LikeTwitter pref.
				ThirdMissionLabel.text="Like twitter";
				RewardCoinsLabel.text = "500 Coins";

				FirstMissionGamePauseLabel.text="Collect 5000 coin";
				SecondMissionGamePauseLabel.text="Cover 20000 meter distance";
				ThirdMissionGamePauseLabel.text="Like twitter";
				
				break;
			case 9:
				playerScript.LukaDead =0;
				lukaM =40;
				coinM =7000+scoreManagerScriptReff.totalCoinCollect;
                powerCollectCount =0;
				powerCollectLeft =20;
				coinLeft =7000;
				animalKillLeft =40;
				FirstMissionLabel.text="Kill 40 Enemy";
				SecondMissionLabel.text="Collect 7000 coin";
				ThirdMissionLabel.text="Collect 20 Powerups";
				RewardCoinsLabel.text = "500 Coins";
				

				FirstMissionGamePauseLabel.text="Kill 40 Enemy";
				SecondMissionGamePauseLabel.text="Collect 7000 coin";
				ThirdMissionGamePauseLabel.text="Collect 20 Powerups";
				
				break;
			case 10:
				scoreM =25000+scoreManagerScriptReff.DistanceCoverd;
				coinM =10000+scoreManagerScriptReff.totalCoinCollect;
                powerCollectCount =0;
    			PlayerPrefs.SetInt("DistanceMissionComplete",1);	
    			PlayerPrefs.SetInt("ForDistanceMission",1);	
				powerCollectLeft =30;
				coinLeft =10000;
				scoreLeft =25000;
				FirstMissionLabel.text="Cover 25000 meter distance";
				SecondMissionLabel.text="Collect 10000 Coins";
				ThirdMissionLabel.text="Collect 30 Powerups";
				RewardCoinsLabel.text = "500 Coins";
				
				FirstMissionGamePauseLabel.text="Cover 25000 meter distance";
				SecondMissionGamePauseLabel.text="Collect 10000 coins";
				ThirdMissionGamePauseLabel.text="Collect 30 Powerups";
				
				break;
		}
			// Runs at once so the pause labels show live counts and any goal already met is
			// marked.
			CheckMission();
	}
	/// <summary>
	/// Called on each pickup, from Update for distance goals, and after mission setup. The first
	/// switch refreshes the pause-label counts. The second marks each met sub-goal Completed once,
	/// raises SubMissionCount and shows its banner, then checks whether all three are done.
	/// </summary>
	public void CheckMission()
	{
		
		#region RemainingCounting
        // switch Statment to count remaining things
		clickmanager.ShowStar(scoreManagerScriptReff.totalCoinCollect);
			switch(CurrentLevel)
			{
				case 0:
					// A count refreshes only while it is positive and its sub-goal pref is empty,
					// and freezes once it drops to 0 or below. Example: coinM 1450 with 1300
					// collected shows 150 Left.
					if(animalKillLeft>0 && PlayerPrefs.GetString("FirstSubmission")== string.Empty)
					{
						animalKillLeft =lukaM-playerScript.LukaDead;
						FirstMissionGamePauseLabel.text="Kill 20 Enemy. [b1d968]"+animalKillLeft+" Left[-]";
					}
					if(coinLeft >0 && PlayerPrefs.GetString("SecondSubmission")== string.Empty)
					{
						coinLeft = coinM- scoreManagerScriptReff.totalCoinCollect;
						SecondMissionGamePauseLabel.text="Collect 250 Coins. [b1d968]"+coinLeft+" Left[-]";
					}
					if(powerCollectLeft >0 && PlayerPrefs.GetString("ThirdSubmission")== string.Empty)
					{
                        powerCollectLeft =5-powerCollectCount;
						ThirdMissionGamePauseLabel.text="Collect 5 Powerups. [b1d968]"+powerCollectLeft+" Left[-]";
					}
				break;
				
				case 1:
					if(coinLeft >0 && PlayerPrefs.GetString("FirstSubmission") == string.Empty)
					{
						coinLeft = coinM- scoreManagerScriptReff.totalCoinCollect;
						FirstMissionGamePauseLabel.text="Collect 500 coins. [b1d968]"+coinLeft+" Left[-]";
					}
					if(megPowerLeft >0 && PlayerPrefs.GetString("SecondSubmission") == string.Empty)
					{
						// The magnet count includes refreshes, since callingPowers increments it
						// each time.
						megPowerLeft =5-MagPowerCount;
						SecondMissionGamePauseLabel.text="Collect 5 Magnet Power. [b1d968]"+megPowerLeft+" Left[-]";
					}
					if(largeBaricadeLeft >0 && PlayerPrefs.GetString("ThirdSubmission")== string.Empty)
					{
						largeBaricadeLeft =10-playerScript.LargeBrCount;
						ThirdMissionGamePauseLabel.text="Slide into 10 lagre bericades. [b1d968]"+largeBaricadeLeft+" Left[-]";
					}
				break;
				
				case 2:
					if(animalKillLeft>0&& PlayerPrefs.GetString("FirstSubmission") == string.Empty)
					{
						animalKillLeft =lukaM-playerScript.LukaDead;
						FirstMissionGamePauseLabel.text="Kill 25 Enemy. [b1d968]"+animalKillLeft+" Left[-]";
					}
					if(coinLeft >0 && PlayerPrefs.GetString("SecondSubmission")== string.Empty)
					{
						coinLeft = coinM- scoreManagerScriptReff.totalCoinCollect;
						SecondMissionGamePauseLabel.text="Collect 1000 Coins. [b1d968]"+coinLeft+" Left[-]";
					}
					if(smallBaricadeLeft >0 && PlayerPrefs.GetString("ThirdSubmission")== string.Empty)
					{
						smallBaricadeLeft =30-playerScript.SmallBrCount;
						ThirdMissionGamePauseLabel.text="jump over 30 small bericade. [b1d968]"+smallBaricadeLeft+" Left[-]";
					}
				break;
				
				case 3:
					if(animalKillLeft>0 && PlayerPrefs.GetString("FirstSubmission") == string.Empty)
					{
						animalKillLeft =lukaM-playerScript.LukaDead;
						FirstMissionGamePauseLabel.text="Kill 35 Enemy. [b1d968]"+animalKillLeft+" Left[-]";
					}
					if(scoreLeft>0 && PlayerPrefs.GetString("SecondSubmission") == string.Empty)
					{
						// Distance is a float; the difference is cut to an int for the label.
						scoreLeft =(int)(scoreM-scoreManagerScriptReff.DistanceCoverd);
						SecondMissionGamePauseLabel.text="Cover 5000 distance. [b1d968]"+scoreLeft+" Left[-]";
					}
					if(shildPowerLeft>0 && PlayerPrefs.GetString("ThirdSubmission")== string.Empty)
					{
						shildPowerLeft =5-ShildPowerCount;
						ThirdMissionGamePauseLabel.text="Collect 5 time shield power. [b1d968]"+shildPowerLeft+" Left[-]";
					}
				break;
				
				case 4:
					if(coinLeft >0 && PlayerPrefs.GetString("FirstSubmission")== string.Empty)
					{
						coinLeft = coinM- scoreManagerScriptReff.totalCoinCollect;
						FirstMissionGamePauseLabel.text="Collect 1500 coins. [b1d968]"+coinLeft+" Left[-]";
					}
					if(scoreLeft>0 && PlayerPrefs.GetString("SecondSubmission") == string.Empty)
					{
						scoreLeft =(int)(scoreM-scoreManagerScriptReff.DistanceCoverd);
						SecondMissionGamePauseLabel.text="Cover 7000 distance. [b1d968]"+scoreLeft+" Left[-]";
					}
					
					if(disPowerLeft>0 && PlayerPrefs.GetString("ThirdSubmission") == string.Empty)
					{
						disPowerLeft =5-DisPowerCount;
						ThirdMissionGamePauseLabel.text="Collect 5 time 2x Multiplyer power. [b1d968]"+disPowerLeft+" Left[-]";
					}
				break;
				
				case 5:
					if(animalKillLeft>0&& PlayerPrefs.GetString("FirstSubmission")== string.Empty)
					{
						animalKillLeft =lukaM-playerScript.LukaDead;
						FirstMissionGamePauseLabel.text="Kill 40 Enemy. [b1d968]"+animalKillLeft+" Left[-]";
					}
					
					if(coinLeft >0 && PlayerPrefs.GetString("SecondSubmission")== string.Empty)
					{
						coinLeft = coinM- scoreManagerScriptReff.totalCoinCollect;
						SecondMissionGamePauseLabel.text="Collect 1500 coins. [b1d968]"+coinLeft+" Left[-]";
					}
					if(jumboPowerLeft >0 && PlayerPrefs.GetString("ThirdSubmission") == string.Empty)
					{
                        jumboPowerLeft = 5-coinRotScriptReff.JamboCollectCount;
						ThirdMissionGamePauseLabel.text="Collect 5 time JumboCoin power. [b1d968]"+jumboPowerLeft+" Left[-]";
					}
				break;
				
				case 6:
					
					if(boostPowerLeft >0 && PlayerPrefs.GetString("FirstSubmission") == string.Empty)
					{
						boostPowerLeft =5-BoostPowerCount;
						FirstMissionGamePauseLabel.text="Collect 5 time Boost power. [b1d968]"+boostPowerLeft+" Left[-]";
					}
					if(coinLeft >0 && PlayerPrefs.GetString("SecondSubmission")== string.Empty)
					{
						coinLeft = coinM- scoreManagerScriptReff.totalCoinCollect;
						SecondMissionGamePauseLabel.text="Collect 2000 coins. [b1d968]"+coinLeft+" Left[-]";
					}
					if(jumboPowerLeft >0 && PlayerPrefs.GetString("ThirdSubmission")== string.Empty)
					{
						jumboPowerLeft =5-coinRotScriptReff.JamboCollectCount;
						ThirdMissionGamePauseLabel.text="Collect 5 time Jumbo power. [b1d968]"+jumboPowerLeft+" Left[-]";
						
					}
				break;
				
				case 7:
					if(smallBaricadeLeft>0 && PlayerPrefs.GetString("FirstSubmission")== string.Empty)
					{
						smallBaricadeLeft =35-playerScript.SmallBrCount;
						FirstMissionGamePauseLabel.text="Jump over 35 time small bericade. [b1d968]"+smallBaricadeLeft+" Left[-]";
					}
					if(scoreLeft>0 && PlayerPrefs.GetString("SecondSubmission") == string.Empty)
					{
						scoreLeft =(int)(scoreM-scoreManagerScriptReff.DistanceCoverd);
						SecondMissionGamePauseLabel.text="Cover 15000 meter distance. [b1d968]"+scoreLeft+" Left[-]";
					}
					if(largeBaricadeLeft>0 && PlayerPrefs.GetString("ThirdSubmission") == string.Empty)
					{
						largeBaricadeLeft =30-playerScript.LargeBrCount;
						ThirdMissionGamePauseLabel.text="Slide 30 time from large bericade. [b1d968]"+largeBaricadeLeft+" Left[-]";
					}
				break;
				
				case 8:
					if(coinLeft >0 && PlayerPrefs.GetString("FirstSubmission")== string.Empty)
					{
						coinLeft = coinM- scoreManagerScriptReff.totalCoinCollect;
						FirstMissionGamePauseLabel.text="Collect 5000 coins. [b1d968]"+coinLeft+" Left[-]";
					}
					if(scoreLeft>0 && PlayerPrefs.GetString("SecondSubmission") == string.Empty)
					{
						scoreLeft =(int)(scoreM-scoreManagerScriptReff.DistanceCoverd);
						SecondMissionGamePauseLabel.text="Cover 20000 meter distance. [b1d968]"+scoreLeft+" Left[-]";
					}
						// Mission 8's third goal has no counter. The label tells of the like once
						// the goal is completed, which depends on the LikeTwitter pref.
						if(PlayerPrefs.GetString("ThirdSubmission").Equals("Completed"))
							ThirdMissionGamePauseLabel.text="You Liked On twitter.";
					
				break;
				
				case 9:
					if(animalKillLeft>0&& PlayerPrefs.GetString("FirstSubmission")== string.Empty)
					{
						animalKillLeft =lukaM-playerScript.LukaDead;
						FirstMissionGamePauseLabel.text="Kill 40 Enemy. [b1d968]"+animalKillLeft+" Left[-]";
					}
					if(coinLeft >0 && PlayerPrefs.GetString("SecondSubmission")== string.Empty)
					{
						coinLeft = coinM- scoreManagerScriptReff.totalCoinCollect;
						SecondMissionGamePauseLabel.text="Collect 7000 coin. [b1d968]"+coinLeft+" Left[-]";
					}
					if(powerCollectLeft >0 && PlayerPrefs.GetString("ThirdSubmission")== string.Empty)
					{
                        powerCollectLeft =20-powerCollectCount;
						ThirdMissionGamePauseLabel.text="Collect 20 Powerups. [b1d968]"+powerCollectLeft+" Left[-]";
					}
						
				break;
				
				case 10:
					if(scoreLeft>0 && PlayerPrefs.GetString("FirstSubmission")== string.Empty)
					{
						scoreLeft =(int)(scoreM-scoreManagerScriptReff.DistanceCoverd);
						FirstMissionGamePauseLabel.text="Cover 25000 distance. [b1d968]"+scoreLeft+" Left[-]";
					}
					if(coinLeft >0 && PlayerPrefs.GetString("SecondSubmission")== string.Empty)
					{
						coinLeft = coinM- scoreManagerScriptReff.totalCoinCollect;
						SecondMissionGamePauseLabel.text="Collect 10000 coin. [b1d968]"+coinLeft+" Left[-]";
					}
					if(powerCollectLeft >0 && PlayerPrefs.GetString("ThirdSubmission")== string.Empty)
					{
						powerCollectLeft =30-powerCollectCount;
						ThirdMissionGamePauseLabel.text="Collect 30 Powerups. [b1d968]"+powerCollectLeft+" Left[-]";
					}
				break;
			}
		#endregion
		#region CheckForCompleteOrnOt
		// Switch statment is for check the Mission complete or not
			switch(CurrentLevel)
			{
			
				case 0:
					// Each goal is guarded by its own pref, so it counts once however often
					// CheckMission runs. SubMissionCount rises before the banner coroutine starts,
					// and the banner tests it at once. So the goal that makes the count 3 shows no
					// sub-banner; ProvideReward's mission banner appears instead.
					if(playerScript.LukaDead>= lukaM &&
						!PlayerPrefs.GetString("FirstSubmission").Equals("Completed"))
					{
						PlayerPrefs.SetString("FirstSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionFirstHUD("Kill 20 Enemy","Token_withParticle"));
					}
					if(scoreManagerScriptReff.totalCoinCollect>= coinM &&
						!PlayerPrefs.GetString("SecondSubmission").Equals("Completed"))
					{
						PlayerPrefs.SetString("SecondSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionSecondHUD("Collect 250 Coins","Token_withParticle"));
					}
					if(powerCollectCount>=5 &&
						!PlayerPrefs.GetString("ThirdSubmission").Equals("Completed"))
					{
						PlayerPrefs.SetString("ThirdSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionThirdHUD("Collect 5 Powerups","Token_withParticle"));
					}
					// Runs after every check, so a sub-goal skipped through a SkipSubMission
					// method is rewarded on the next CheckMission.
					AllSubmissionComplet();
				break;
				
				case 1: 
					if(scoreManagerScriptReff.totalCoinCollect>= coinM &&
						!PlayerPrefs.GetString("FirstSubmission").Equals("Completed")) 
					{
						PlayerPrefs.SetString("FirstSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionFirstHUD("Collect 500 coins","Token_withParticle"));
					}
					if(MagPowerCount>=5 &&
						!PlayerPrefs.GetString("SecondSubmission").Equals("Completed"))
					{
						PlayerPrefs.SetString("SecondSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionSecondHUD("Collect 5 Magnet Power","Token_withParticle"));
					}
					if(playerScript.LargeBrCount >=10 &&
						!PlayerPrefs.GetString("ThirdSubmission").Equals("Completed"))
					{
						PlayerPrefs.SetString("ThirdSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionThirdHUD("Slide into 10 lagre bericades","Token_withParticle"));
					}
					AllSubmissionComplet();
				break;
				
				case 2: 
					if(playerScript.LukaDead>= lukaM &&
						!PlayerPrefs.GetString("FirstSubmission").Equals("Completed"))
					{
						PlayerPrefs.SetString("FirstSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionFirstHUD("Kill 25 Enemy","Token_withParticle"));
					}
					if(scoreManagerScriptReff.totalCoinCollect>= coinM &&
						!PlayerPrefs.GetString("SecondSubmission").Equals("Completed"))
					{
						PlayerPrefs.SetString("SecondSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionSecondHUD("Collect 1000 Coins","Token_withParticle"));
					}
					if(playerScript.SmallBrCount>= 30&&
						!PlayerPrefs.GetString("ThirdSubmission").Equals("Completed"))
					{
						PlayerPrefs.SetString("ThirdSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionThirdHUD("jump over 30 small bericade","Token_withParticle"));
					}
					AllSubmissionComplet();
				break;
				
				case 3: 
					if(playerScript.LukaDead>= lukaM &&
						!PlayerPrefs.GetString("FirstSubmission").Equals("Completed"))
					{
						PlayerPrefs.SetString("FirstSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionFirstHUD("Kill 35 Enemy","Token_withParticle"));
					}
					if(scoreManagerScriptReff.DistanceCoverd>= scoreM &&
						!PlayerPrefs.GetString("SecondSubmission").Equals("Completed"))
					{
						PlayerPrefs.SetString("SecondSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionSecondHUD("Cover 5000 distance","Token_withParticle"));
					}
					if(ShildPowerCount>=5 &&
						!PlayerPrefs.GetString("ThirdSubmission") .Equals("Completed"))
					{
						PlayerPrefs.SetString("ThirdSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionThirdHUD("Collect 5 time shield power","Token_withParticle"));
					}
					AllSubmissionComplet();
				break;
				
				case 4: 
					if(scoreManagerScriptReff.totalCoinCollect>= coinM &&
						!PlayerPrefs.GetString("FirstSubmission") .Equals("Completed"))
					{
						PlayerPrefs.SetString("FirstSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionFirstHUD("Collect 1500 coins","Token_withParticle"));
					}
					// Mission 4's distance goal also needs playerScript.life below 1.
					if(scoreManagerScriptReff.DistanceCoverd>= scoreM &&
						playerScript.life<1 &&					
						!PlayerPrefs.GetString("SecondSubmission") .Equals("Completed"))
					{
						PlayerPrefs.SetString("SecondSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionSecondHUD("Cover 7000 distance","Token_withParticle"));
					}
					if(DisPowerCount>=5 &&
						!PlayerPrefs.GetString("ThirdSubmission").Equals("Completed"))
					{
						PlayerPrefs.SetString("ThirdSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionThirdHUD("Collect 5 time 2x Multiplyer power","Token_withParticle"));
					}
					AllSubmissionComplet();
				break;
				
				case 5: 
					if(playerScript.LukaDead>= lukaM &&
						!PlayerPrefs.GetString("FirstSubmission").Equals("Completed"))
					{
						PlayerPrefs.SetString("FirstSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionFirstHUD("Kill 40 Enemy","Token_withParticle"));
					}
					if(scoreManagerScriptReff.totalCoinCollect>= coinM &&
						!PlayerPrefs.GetString("SecondSubmission") .Equals("Completed"))
					{
						PlayerPrefs.SetString("SecondSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionSecondHUD("Collect 1500 coins","Token_withParticle"));
					}
					// Jumbo progress is read from CoinRot's counter, which ManageMission zeroed.
					if(coinRotScriptReff.JamboCollectCount>=5
						&& !PlayerPrefs.GetString("ThirdSubmission").Equals("Completed"))
					{
						PlayerPrefs.SetString("ThirdSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionThirdHUD("Collect 5 time JumboCoin power","Token_withParticle"));
					}
					AllSubmissionComplet();
				break;
				
				case 6: 
					if(BoostPowerCount>=5 &&
						!PlayerPrefs.GetString("FirstSubmission").Equals("Completed"))
					{
						PlayerPrefs.SetString("FirstSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionFirstHUD("Collect 5 time Boost power","Token_withParticle"));
					}
					if(scoreManagerScriptReff.totalCoinCollect>= coinM &&
						!PlayerPrefs.GetString("SecondSubmission") .Equals("Completed"))
					{
						PlayerPrefs.SetString("SecondSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionSecondHUD("Collect 2000 coins","Token_withParticle"));
					}
					if(coinRotScriptReff.JamboCollectCount>=5
						&& !PlayerPrefs.GetString("ThirdSubmission").Equals("Completed"))
					{
						PlayerPrefs.SetString("ThirdSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionThirdHUD("Collect 5 time Jumbo Power","Token_withParticle"));
					}
					AllSubmissionComplet();
				break;
				
				case 7: 
					if(playerScript.SmallBrCount>=35 &&
						!PlayerPrefs.GetString("FirstSubmission") .Equals("Completed"))
					{
						PlayerPrefs.SetString("FirstSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionFirstHUD("Jump over 35 time small bericade","Token_withParticle"));
					}
					if(scoreManagerScriptReff.DistanceCoverd>= scoreM &&
						playerScript.life<1 &&
						!PlayerPrefs.GetString("SecondSubmission").Equals("Completed"))
					{
						PlayerPrefs.SetString("SecondSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionSecondHUD("Cover 15000 meter distance","Token_withParticle"));
					}
					if(playerScript.LargeBrCount>=30
						&& !PlayerPrefs.GetString("ThirdSubmission") .Equals("Completed"))
					{
						PlayerPrefs.SetString("ThirdSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionThirdHUD("Slide 30 time from large bericade","Token_withParticle"));
					}
					AllSubmissionComplet();
				break;
				
				case 8:
					if(scoreManagerScriptReff.totalCoinCollect>= coinM &&
						!PlayerPrefs.GetString("FirstSubmission") .Equals("Completed"))
					{
						PlayerPrefs.SetString("FirstSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionFirstHUD("Collect 5000 coins","Token_withParticle"));
					}
					if(scoreManagerScriptReff.DistanceCoverd>= scoreM &&
						playerScript.life<1 &&
						!PlayerPrefs.GetString("SecondSubmission") .Equals("Completed"))
					{
						PlayerPrefs.SetString("SecondSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionSecondHUD("Cover 20000 distance","Token_withParticle"));
					}
					// Mission 8's third goal needs the LikeTwitter pref at 1. The pref is then set
					// to 2, so it won't complete a later check again.
					if(PlayerPrefs.GetInt("LikeTwitter")==1 &&
						!PlayerPrefs.GetString("ThirdSubmission") .Equals("Completed"))
					{
						PlayerPrefs.SetString("ThirdSubmission","Completed");
						PlayerPrefs.SetInt("LikeTwitter",2);
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionThirdHUD("You Liked On twitter!!!","Token_withParticle"));
					}
					AllSubmissionComplet();
				break;
				
				case 9:
					if(playerScript.LukaDead>= lukaM &&
						!PlayerPrefs.GetString("FirstSubmission").Equals("Completed"))
					{
						PlayerPrefs.SetString("FirstSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionFirstHUD("Kill 40 Enemy","Token_withParticle"));
					}
					if(scoreManagerScriptReff.totalCoinCollect>= coinM &&
						!PlayerPrefs.GetString("SecondSubmission").Equals("Completed"))
					{
						PlayerPrefs.SetString("SecondSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionSecondHUD("Collect 7000 coin","Token_withParticle"));
					}
					if(powerCollectCount>=20 &&
						!PlayerPrefs.GetString("ThirdSubmission").Equals("Completed"))
					{
                        PlayerPrefs.SetString("ThirdSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionThirdHUD("Collect 20 Powerups","Token_withParticle"));
					}
					AllSubmissionComplet();
				break;
				
				case 10:
					if(scoreManagerScriptReff.DistanceCoverd>= scoreM &&
						!PlayerPrefs.GetString("FirstSubmission").Equals("Completed"))
					{
						PlayerPrefs.SetString("FirstSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionFirstHUD("Cover 25000 distance","Token_withParticle"));
					}
					if(scoreManagerScriptReff.totalCoinCollect>= coinM &&
						!PlayerPrefs.GetString("SecondSubmission").Equals("Completed"))
					{
						PlayerPrefs.SetString("SecondSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionSecondHUD("Collect 10000 coins","Token_withParticle"));
					}
					if(powerCollectCount>=30 &&
						!PlayerPrefs.GetString("ThirdSubmission").Equals("Completed"))
					{
						PlayerPrefs.SetString("ThirdSubmission","Completed");
						PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
						StartCoroutine( TweenDownSubMissionThirdHUD("Collect 30 Powerups","Token_withParticle"));
					}
					AllSubmissionComplet();
				break;
			}
		#endregion CheckForCompleteOrnOt
	}
	void PostCallBack(string response)
	{
	}
	/// <summary>
	/// Rewards the mission once all three sub-goals read Completed. Flags, count and sprites are
	/// cleared before ProvideReward, because the reward advances the index and re-enters
	/// ManageMission and CheckMission. Those must see the new mission's goals as unfinished.
	/// </summary>
	void AllSubmissionComplet()
	{
		if(PlayerPrefs.GetString("FirstSubmission").Equals("Completed") && 
			PlayerPrefs.GetString("SecondSubmission").Equals("Completed")&& 
			PlayerPrefs.GetString("ThirdSubmission").Equals("Completed"))
		{
            
			PlayerPrefs.SetString("FirstSubmission",null);
			PlayerPrefs.SetString("SecondSubmission",null);
			PlayerPrefs.SetString("ThirdSubmission",null);
			PlayerPrefs.SetInt("SubMissionCount",0);
			FirstSubmission.spriteName = SecondSubmission.spriteName = ThirdSubmission.spriteName = "button_blank";
			 ProvideReward();
		}
	}
	
	/// <summary>
	/// Mission18 holds the zero-based mission index; a missing key reads as 0.
	/// </summary>
	int ReturnLevelno()
	{
		return PlayerPrefs.GetInt("Mission18");
	}
	/// <summary>
	/// Advances the stored index and rebuilds targets and labels for the next mission in one step.
	/// </summary>
	void LevleComplete()
	{
		PlayerPrefs.SetInt("Mission18",PlayerPrefs.GetInt("Mission18")+1);
		ManageMission();
	}
	string selectedPowerName;
	/// <summary>
	/// Write-only. Assigning a power name schedules the next spawn in a window ending at that
	/// power's duration. CoinBag reuses the coin doubler duration, and other names only change the
	/// stored string.
	/// </summary>
	public string SelectedPowerName
	{
		set{selectedPowerName = value;
			switch(selectedPowerName)
			{
				case "PowerUp_Boost":
				setRangeForPowerup(PowerTimeBoost);
				break;
				
				case"PowerUp_Shild":
				setRangeForPowerup(PowerTimeSheild);
				break;
				
				case"PowerUp_magnet":
				setRangeForPowerup(PowerTimeMagnet);
				break;
			case "PowerUp_DubleJump":
				setRangeForPowerup(PowerTimeDubleJump);
				break;
			
				case"PowerUp_multiplyer":
				setRangeForPowerup(PowerTimeMultiPlyer);
				break;
				
				case"PowerUp_CoinDubler":
				setRangeForPowerup(PowerTimeCoindubler);
				break;
				
				case"CoinBag":
				setRangeForPowerup(PowerTimeCoindubler);
				break;
			}
		}
	}
	
	/// <summary>
	/// Grants 500 coins and sets the ScoreMultiplyer pref and the distance factor to index + 2:
	/// index 0 gives 2, index 10 gives 12. It queues the completion and next-mission banners, then
	/// advances the mission. CurrentLevel is read before LevleComplete changes it. Index 10 has no
	/// next-mission banner.
	/// </summary>
	void ProvideReward()
	{
		Dictionary<string,string> data = new Dictionary<string,string>();
		switch(CurrentLevel)
		{
			case 0:
			scoreManagerScriptReff.totalCoinCollect +=500;
			PlayerPrefs.SetInt("ScoreMultiplyer",2);
			scoreManagerScriptReff.DefaultDisVal = PlayerPrefs.GetInt("ScoreMultiplyer");
			StartCoroutine( TweenDownMissionHUD("Mission 1 is completed","Token_withParticle"));
			StartCoroutine( TweenDownNextMission("Mission 2 is started","Token_withoutParticle"));
				data.Add("message", missioncompltedText1);
			LevleComplete();
				break;
			case 1:
				scoreManagerScriptReff.totalCoinCollect +=500;
				StartCoroutine( TweenDownMissionHUD("Mission 2 is completed","Token_withParticle"));
				StartCoroutine( TweenDownNextMission("Mission 3 is started","Token_withoutParticle"));
				PlayerPrefs.SetInt("ScoreMultiplyer",3);
				scoreManagerScriptReff.DefaultDisVal = PlayerPrefs.GetInt("ScoreMultiplyer");
				data.Add("message", missioncompltedText2);

				LevleComplete();
				break;
			case 2:
			scoreManagerScriptReff.totalCoinCollect +=500;
				StartCoroutine( TweenDownMissionHUD("Mission 3 is completed","Token_withParticle"));
				StartCoroutine( TweenDownNextMission("Mission 4 is started","Token_withoutParticle"));
				PlayerPrefs.SetInt("ScoreMultiplyer",4);
				scoreManagerScriptReff.DefaultDisVal = PlayerPrefs.GetInt("ScoreMultiplyer");
				data.Add("message", missioncompltedText3);

				LevleComplete();
				break;
			case 3:
			scoreManagerScriptReff.totalCoinCollect +=500;
				StartCoroutine( TweenDownMissionHUD("Mission 4 is completed","Token_withParticle"));
				StartCoroutine( TweenDownNextMission("Mission 5 is started","Token_withoutParticle"));
				PlayerPrefs.SetInt("ScoreMultiplyer",5);
				scoreManagerScriptReff.DefaultDisVal = PlayerPrefs.GetInt("ScoreMultiplyer");
				data.Add("message", missioncompltedText4);

				LevleComplete();
				break;
			case 4:
				scoreManagerScriptReff.totalCoinCollect +=500;
				PlayerPrefs.SetInt("ScoreMultiplyer",6);
				scoreManagerScriptReff.DefaultDisVal = PlayerPrefs.GetInt("ScoreMultiplyer");
				StartCoroutine( TweenDownMissionHUD("Mission 5 is completed","Token_withParticle"));
				StartCoroutine( TweenDownNextMission("Mission 6 is started","Token_withoutParticle"));
				data.Add("message", missioncompltedText5);
				LevleComplete();
				break;
			case 5:
				scoreManagerScriptReff.totalCoinCollect +=500;
				PlayerPrefs.SetInt("ScoreMultiplyer",7);
				scoreManagerScriptReff.DefaultDisVal = PlayerPrefs.GetInt("ScoreMultiplyer");
				StartCoroutine( TweenDownMissionHUD("Mission 6 is completed","Token_withParticle"));
				StartCoroutine( TweenDownNextMission("Mission 7 is started","Token_withoutParticle"));
				data.Add("message", missioncompltedText6);
				LevleComplete();
				break;
			case 6:
				scoreManagerScriptReff.totalCoinCollect +=500;
				PlayerPrefs.SetInt("ScoreMultiplyer",8);
				scoreManagerScriptReff.DefaultDisVal = PlayerPrefs.GetInt("ScoreMultiplyer");
				StartCoroutine( TweenDownMissionHUD("Mission 7 is completed","Token_withParticle"));
				StartCoroutine( TweenDownNextMission("Mission 8 is started","Token_withoutParticle"));
				data.Add("message", missioncompltedText7);
				LevleComplete();
				break;
			case 7:
				scoreManagerScriptReff.totalCoinCollect +=500;
				PlayerPrefs.SetInt("ScoreMultiplyer",9);
				scoreManagerScriptReff.DefaultDisVal = PlayerPrefs.GetInt("ScoreMultiplyer");
				StartCoroutine( TweenDownMissionHUD("Mission 8 is completed","Token_withParticle"));
				StartCoroutine( TweenDownNextMission("Mission 9 is started","Token_withoutParticle"));
				data.Add("message", missioncompltedText8);
				LevleComplete();
				break;
			case 8:
				scoreManagerScriptReff.totalCoinCollect +=500;
				PlayerPrefs.SetInt("ScoreMultiplyer",10);
				scoreManagerScriptReff.DefaultDisVal = PlayerPrefs.GetInt("ScoreMultiplyer");
				StartCoroutine( TweenDownMissionHUD("Mission 9 is completed","Token_withParticle"));
				data.Add("message", missioncompltedText9);
				StartCoroutine( TweenDownNextMission("Mission 10 is started","Token_withoutParticle"));
				LevleComplete();
				break;
			case 9:
				scoreManagerScriptReff.totalCoinCollect +=500;
				PlayerPrefs.SetInt("ScoreMultiplyer",11);
				scoreManagerScriptReff.DefaultDisVal = PlayerPrefs.GetInt("ScoreMultiplyer");
				StartCoroutine( TweenDownMissionHUD("Mission 10 is completed","Token_withParticle"));
				StartCoroutine( TweenDownNextMission("Mission 11 is started","Token_withoutParticle"));
				data.Add("message", missioncompltedText10);
				LevleComplete();
				break;
			case 10:
				scoreManagerScriptReff.totalCoinCollect +=500;
				PlayerPrefs.SetInt("ScoreMultiplyer",12);
				scoreManagerScriptReff.DefaultDisVal = PlayerPrefs.GetInt("ScoreMultiplyer");
				StartCoroutine( TweenDownMissionHUD("Mission 11 is completed","Token_withParticle"));
				data.Add("message", missioncompltedText11);
				LevleComplete();
				break;
		}
	}
	/// <summary>
	/// Shows the banner for 3 s in all. It tweens over 0.5 s to the lower y, stays until 2 s,
	/// tweens back over 0.5 s and is hidden at 3 s.
	/// </summary>
	IEnumerator TweenDownMissionHUD(string LevelText,string MissionspriteName)
	{
		ShowMissionHUD.SetActive(true);
		ShowMissionLabel.text = LevelText;
		MissionTokenSprite.spriteName = MissionspriteName;
		TweenPosition.Begin(ShowMissionHUD.gameObject,.5f,new Vector3(0,332.8764f,-143.7566f));
		yield return new WaitForSeconds(2);
		TweenPosition.Begin(ShowMissionHUD.gameObject,.5f,new Vector3(0,483.5938f,-143.7566f));
		yield return new WaitForSeconds(1);
		ShowMissionHUD.SetActive(false);
	}
	/// <summary>
	/// Skipped when SubMissionCount has already reached 3, which happens when this goal completed
	/// the set.
	/// </summary>
	IEnumerator TweenDownSubMissionFirstHUD(string LevelText,string MissionspriteName)
	{
		if(PlayerPrefs.GetInt("SubMissionCount")<3)
		{
		ShowSubMissionFirst.SetActive(true);
		ShowSubMissionFirstLabel.text = LevelText;
		SubMissionFirstTokenSprite.spriteName = MissionspriteName;
		TweenPosition.Begin(ShowSubMissionFirst.gameObject,.5f,new Vector3(0,332.8764f,-143.7566f));
		yield return new WaitForSeconds(2);
		TweenPosition.Begin(ShowSubMissionFirst.gameObject,.5f,new Vector3(0,483.5938f,-143.7566f));
		yield return new WaitForSeconds(1);
		ShowSubMissionFirst.SetActive(false);
		}
	}
	IEnumerator TweenDownSubMissionSecondHUD(string LevelText,string MissionspriteName)
	{
		if(PlayerPrefs.GetInt("SubMissionCount")<3)
		{yield return new WaitForSeconds(0);
		ShowSubMissionSecond.SetActive(true);
		ShowSubMissionSecondLabel.text = LevelText;
		SubMissionSecondTokenSprite.spriteName = MissionspriteName;
		TweenPosition.Begin(ShowSubMissionSecond.gameObject,.5f,new Vector3(0,332.8764f,-143.7566f));
		yield return new WaitForSeconds(2);
		TweenPosition.Begin(ShowSubMissionSecond.gameObject,.5f,new Vector3(0,483.5938f,-143.7566f));
		yield return new WaitForSeconds(1);
		ShowSubMissionSecond.SetActive(false);
		}
	}
	IEnumerator TweenDownSubMissionThirdHUD(string LevelText,string MissionspriteName)
	{
		if(PlayerPrefs.GetInt("SubMissionCount")<3)
		{yield return new WaitForSeconds(0);
		ShowSubMissionThird.SetActive(true);
		ShowSubMissionThirdLabel.text = LevelText;
		SubMissionThirdTokenSprite.spriteName = MissionspriteName;
		TweenPosition.Begin(ShowSubMissionThird.gameObject,.5f,new Vector3(0,332.8764f,-143.7566f));
		yield return new WaitForSeconds(2);
		TweenPosition.Begin(ShowSubMissionThird.gameObject,.5f,new Vector3(0,483.5938f,-143.7566f));
		yield return new WaitForSeconds(1);
		ShowSubMissionThird.SetActive(false);
		}
	}
	/// <summary>
	/// Waits 5 s, past TweenDownMissionHUD's 3 s run, because both drive ShowMissionHUD and would
	/// otherwise overwrite each other's text and tween.
	/// </summary>
	IEnumerator TweenDownNextMission(string LevelText,string MissionspriteName)
	{
		yield return new WaitForSeconds(5);
		ShowMissionHUD.SetActive(true);
		ShowMissionLabel.text = LevelText;
		MissionTokenSprite.spriteName = MissionspriteName;
		TweenPosition.Begin(ShowMissionHUD.gameObject,.5f,new Vector3(0,332.8764f,-143.7566f));
		yield return new WaitForSeconds(2);
		TweenPosition.Begin(ShowMissionHUD.gameObject,.5f,new Vector3(0,483.5938f,-143.7566f));
		yield return new WaitForSeconds(1);
		ShowMissionHUD.SetActive(false);
	}
	#endregion
	
	/// <summary>
	/// Schedules ManagePowerRoutine after a random delay between duration − 3 and duration seconds,
	/// unless one is already pending. Example: a 7 s power gives 4–7 s, since float Random.Range
	/// includes both ends.
	/// </summary>
	void setRangeForPowerup(float NextpowerTime)
	{
		if(!IsInvoking("ManagePowerRoutine"))
		{
		MinPowerRane =NextpowerTime-3;
		MaxPowerRange= NextpowerTime	;
		Invoke("ManagePowerRoutine",UnityEngine.Random.Range(MinPowerRane,MaxPowerRange));
		}
	}
		/// <summary>
		/// CancelInvoke comes first so setRangeForPowerup's pending check passes and the spawn
		/// window is based on this power's duration. The power goes through SetPowerUp like a
		/// pickup, so it also counts for missions.
		/// </summary>
		public void SpecialPowerShield()
		{
			CancelInvoke("ManagePowerRoutine");
			SetPowerUp(PowerState.invisiblity);
		 	SelectedPowerName = "PowerUp_Shild";
			
		}
		/// <summary>
		/// Same steps as SpecialPowerShield, for magnet.
		/// </summary>
		public void SpecialPowerMagnet()
		{
			CancelInvoke("ManagePowerRoutine");
			SetPowerUp(PowerState.magnet);
			SelectedPowerName = "PowerUp_magnet";
		}
		/// <summary>
		/// Same steps as SpecialPowerShield, for boost.
		/// </summary>
		public void SpecialPowerBoost()
		{
			CancelInvoke("ManagePowerRoutine");
			SetPowerUp(PowerState.BoostPowerup);
			SelectedPowerName = "PowerUp_Boost";
		}
		/// <summary>
		/// Same steps as SpecialPowerShield, for double jump.
		/// </summary>
		public void SpecialPowerDoubleJump()
		{
			CancelInvoke("ManagePowerRoutine");
			SetPowerUp(PowerState.DubleJump);
			 SelectedPowerName = "PowerUp_DubleJump";
		}
	/// <summary>
	/// Skips the whole mission. It clears the flags and advances the index without a reward, and
	/// ManageMission sets the new targets at once. The banner text uses the new index, which reads
	/// correctly as 1-based for the mission just skipped.
	/// </summary>
	public void SkippedMission()
	{
		PlayerPrefs.SetString("FirstSubmission",null);
		PlayerPrefs.SetString("SecondSubmission",null);
		PlayerPrefs.SetString("ThirdSubmission",null);
		PlayerPrefs.SetInt("SubMissionCount",0);
		PlayerPrefs.SetInt("Mission18",PlayerPrefs.GetInt("Mission18")+1);
		ManageMission();
		StartCoroutine( TweenDownMissionHUD("Mission "+PlayerPrefs.GetInt("Mission18")+" is completed","Token_withParticle"));
		StartCoroutine( TweenDownNextMission("Mission "+(PlayerPrefs.GetInt("Mission18")+1)+" is started","Token_withoutParticle"));
	}
	/// <summary>
	/// Marks the first sub-goal done without checking progress. AllSubmissionComplet isn't called
	/// here, so the reward for a completed set waits for the next CheckMission.
	/// </summary>
	public void SkipSubMissionFirst()
	{
		PlayerPrefs.SetString("FirstSubmission","Completed");
		PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
		StartCoroutine( TweenDownSubMissionFirstHUD("Your First SubMission is skiped","Token_withParticle"));
	}
	/// <summary>
	/// Same as SkipSubMissionFirst, for the second sub-goal.
	/// </summary>
	public void SkipSubMissionSec()
	{
		PlayerPrefs.SetString("SecondSubmission","Completed");
		PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
		StartCoroutine( TweenDownSubMissionSecondHUD("Your Second SubMission is skiped","Token_withParticle"));
	}
	/// <summary>
	/// Same as SkipSubMissionFirst, for the third sub-goal.
	/// </summary>
	public void SkipSubMissionThird()
	{
		PlayerPrefs.SetString("ThirdSubmission","Completed");
		PlayerPrefs.SetInt("SubMissionCount",PlayerPrefs.GetInt("SubMissionCount")+1);
		StartCoroutine( TweenDownSubMissionThirdHUD("Your Third SubMission is skiped","Token_withParticle"));

	}
	/// <summary>
	/// Order matters: none must stay first, because a slot that was never set holds the first value
	/// and SetPowerUp looks for none to find an empty one.
	/// </summary>
	public enum PowerState
	{
		none,
		magnet,
		invisiblity,
		medikit,
		CoinDubler,
		nxMultiplyer,
		jumboCoin,
		BoostPowerup,
		DubleJump,
		
	}
}
