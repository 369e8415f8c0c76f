/*
 * Runs an in-game store where saved coins buy power-up upgrades, mission skips and special
 * power-ups. A per-power switch turns each upgrade level from purchaseValue into a slider position
 * and a price written into a label. The Deduct methods parse that label back as the price to
 * charge, so the label carries the price between the two. The balance lives in the PlayerPrefs key
 * TotalCoinOnGameOver. Each spend path compares the price against it, opens the buy-coins panel
 * when short, and updates the shown total after charging. Flat-price buttons charge 2000 coins.
 */
using System;
using UnityEngine;

public class StoreScript : MonoBehaviour {
	
	/// <summary>
	/// Besides display, each price label holds the number its Deduct method parses, so its text
	/// must stay a plain integer or int.Parse throws.
	/// </summary>
	public UILabel BoostScoreLabel;  			// boost cost
	public UILabel CoinDoublerScoreLabel;  		// Coin double cost
	public UILabel MagnetScoreLabel;  			// magent cost
	public UILabel MultiplyerScoreLabel; 		// Multiplier cost
	public UILabel ShieldScoreLabel;     		// shildcost
	public UILabel DoubleJumpLabel;				// doublejump cost
	public UILabel JumboLabel;					// jamboo cost
	public UILabel TotalUserCoins;				// Coin total
	
	/// <summary>
	/// Supplies each power's current level and is given the parsed price when an upgrade is bought.
	/// </summary>
	public PurchaseStoreScript purchaseValue;
	public ScoreManager scoreScript;
	
	public  GameObject _progressbarMagnet;			// Power upgrade 
	public  GameObject _progressbarBoost; 			// Power upgrade 
	public  GameObject _progressbarCoindoubler;		// Power upgrade 
	public  GameObject _progressbarMultiplyer;		// Power upgrade 
	public  GameObject _progressbarShield;			// Power upgrade 
	public  GameObject _progressbarJumbotest;		// Power upgrade 
	public  GameObject _progressbarDoubleJump;		// Power upgrade 
	
	/// <summary>
	/// Cached in Awake from the progress-bar objects above; if one lacks a UISlider, the later
	/// sliderValue writes throw.
	/// </summary>
	private UISlider sliderMagnet;
	private UISlider sliderBoost;
	private UISlider sliderCoindoubler;
	private UISlider sliderMultiplyer;
	private UISlider sliderShield;
	private UISlider sliderDoubleJump;
	private UISlider sliderJumbo;

	// for Mission submission skip
	public PowerUpManager powerUpManagerScriptReff;
	public  UILabel CurrentMissionLabel;
	public  UILabel ShowMissionCoins;
	public  UILabel taglinetxt_for_specialpowerup;
	public  UILabel SpecialPowerupForBuy;

	// Purchase Coinc Panel script
	public	GameObject PurchaseCoinsPanel;
	// Skipped Panel
	public	GameObject FirstSkipMission;
	public	GameObject SecondSkipMission;
	public	GameObject ThirdSkipMission;
	public  GameObject SpecialPowerPanel;
	
	/// <summary>
	/// Buy-coins panel script; every short-of-coins path activates the panel and passes this object
	/// to SetDeactiveHUD.
	/// </summary>
	private PurchaseCoinsPanelScript purchaseScript;

	private int magnetCount;
	private int shildCount;
	private int dublejumpCount;
	private int coindublerCount;
	private int distancedublerCount;
	private int boostCount;
	private int powerJumboCount;
	/// <summary>
	/// Assigned only in GetjamboTime at Jumbo level 4 and read through PowerJumboCount; it stays 0
	/// until then.
	/// </summary>
	private int powerJumboCountNew;
	
	public ClickManagerHUD clickManagerHUD;
	
	/// <summary>
	/// Price step for the ShowRequiredCoins formulas; set only in OnEnable, so those methods
	/// produce 0 if called before the first enable.
	/// </summary>
	private int intialScoreValue;

	/// <summary>
	/// Slider and panel lookups happen here because OnEnable, which Unity runs right after Awake on
	/// an active object, already writes to every slider.
	/// </summary>
	void Awake () {
		sliderJumbo = _progressbarJumbotest.GetComponent<UISlider>();
		sliderMagnet = _progressbarMagnet.GetComponent<UISlider>();
		sliderBoost = _progressbarBoost.GetComponent<UISlider>();
		sliderCoindoubler = _progressbarCoindoubler.GetComponent<UISlider>();
		sliderMultiplyer = _progressbarMultiplyer.GetComponent<UISlider>();
		sliderShield = _progressbarShield.GetComponent<UISlider>();
		sliderDoubleJump = _progressbarDoubleJump.GetComponent<UISlider>();
		
		purchaseScript = PurchaseCoinsPanel.GetComponent<PurchaseCoinsPanelScript>();
		
		// SetPowersTime runs here and again on every ShowTotalCoins refresh.
		powerUpManagerScriptReff.SetPowersTime();
	}

	void Start () {
	}
	
	private void OnEnable()
	{
		// OnEnable runs each time the store opens, so prices and bars are rebuilt from saved
		// levels every time.
		intialScoreValue = 500;
		ShowTotalCoins();
		// Each level read from purchaseValue picks a slider step and writes the next price into
		// the label that the matching Deduct method later parses.
		MagnetProgressSliderUpdate(purchaseValue.GetMagnetTimeLevel());
		BoostProgressSliderUpdate(purchaseValue.GetBoostTimeLevel());
		CoinDoublerProgressSliderUpdate(purchaseValue.GetCoinDoubleTimeLevel());
		MultiplyerProgressSliderUpdate(purchaseValue.GetScoreMultiplierTimeLevel());
		ShieldProgressSliderUpdate(purchaseValue.GetShieldTimeLevel());
		DubleJumpProgressSliderUpdate(purchaseValue.GetDublejumpTimeLevel());
		GetjamboSliderUpdate(purchaseValue.GetScoreJumbopowerLevel());
	}
	public void ShowRequiredCoinsForBoost()
	{
		// Linear price: level 0 costs 500, level 2 costs 2*500+500 = 1500; this overwrites
		// whatever BoostProgressSliderUpdate last wrote.
		int value = purchaseValue.GetBoostTimeLevel() * intialScoreValue + intialScoreValue;
		BoostScoreLabel.text = value.ToString();
	}
	
	public void DeductCoinsForBoost()
	{
		// The event is logged on every tap, before the coin check.
		clickManagerHUD.mNerdFlurry.LogEvent("Power Booster Upgraded.", false);
		// The price is parsed from the label text; when it exceeds the saved balance, the
		// buy-coins panel opens and this object is passed to SetDeactiveHUD.
		if(int.Parse(BoostScoreLabel.text) > PlayerPrefs.GetInt("TotalCoinOnGameOver"))
		{
			PurchaseCoinsPanel.SetActive(true);
			purchaseScript.SetDeactiveHUD(gameObject);
		}
		
		// The parsed price goes to purchaseValue. The slider update is then fed the new level,
		// which also rewrites the label to the next price, and ShowTotalCoins rereads the balance.
		purchaseValue.DeductCoinsBoost(int.Parse(BoostScoreLabel.text));
		BoostProgressSliderUpdate(purchaseValue.GetBoostTimeLevel());
		ShowTotalCoins();
	}
	
	public void ShowRequiredCoinsForCoindoubler()
	{
		// Same linear rule: level 3 gives 3*500+500 = 2000.
		int value = purchaseValue.GetCoinDoubleTimeLevel() * intialScoreValue + intialScoreValue;
		CoinDoublerScoreLabel.text = value.ToString();
	}
	
	public void DeductCoinsForCoindoubler()
	{
		clickManagerHUD.mNerdFlurry.LogEvent("CoinDoubler PowerUp Upgraded.", false);
		// Same flow as DeductCoinsForBoost, with the price parsed from CoinDoublerScoreLabel.
		if(int.Parse(CoinDoublerScoreLabel.text) > PlayerPrefs.GetInt("TotalCoinOnGameOver"))
		{
			PurchaseCoinsPanel.SetActive(true);
			purchaseScript.SetDeactiveHUD(gameObject);
		}
		purchaseValue.DeductCoinDoubler(int.Parse(CoinDoublerScoreLabel.text));
		CoinDoublerProgressSliderUpdate(purchaseValue.GetCoinDoubleTimeLevel());
		ShowTotalCoins();
	}
	
	public void ShowRequiredCoinsForMagnet()
	{
		int value = purchaseValue.GetMagnetTimeLevel() * intialScoreValue + intialScoreValue;
		MagnetScoreLabel.text = value.ToString();
	}
	
	public void DeductCoinsForMagnet()
	{
		clickManagerHUD.mNerdFlurry.LogEvent("Magnet PowerUp Upgraded.", false);
		// Same flow again, reading the magnet price from MagnetScoreLabel.
		if(int.Parse(MagnetScoreLabel.text) > PlayerPrefs.GetInt("TotalCoinOnGameOver"))
		{
			PurchaseCoinsPanel.SetActive(true);
			purchaseScript.SetDeactiveHUD(gameObject);
		}
		
		purchaseValue.DeductCoinsMagnet(int.Parse(MagnetScoreLabel.text));
		MagnetProgressSliderUpdate(purchaseValue.GetMagnetTimeLevel());
		ShowTotalCoins();
	}
	
	public void ShowRequiredCoinsForMultiplyer()
	{
		int value = purchaseValue.GetScoreMultiplierTimeLevel() * intialScoreValue + intialScoreValue;
		MultiplyerScoreLabel.text = value.ToString();
	}
	
	public void DeductCoinsForMultiplyer()
	{
		clickManagerHUD.mNerdFlurry.LogEvent("Multiplier PowerUp Upgraded.", false);
		// Multiplier price comes from MultiplyerScoreLabel, checked against the same saved
		// balance.
		if(int.Parse(MultiplyerScoreLabel.text) > PlayerPrefs.GetInt("TotalCoinOnGameOver"))
		{
			PurchaseCoinsPanel.SetActive(true);
			purchaseScript.SetDeactiveHUD(gameObject);
		}
		
		purchaseValue.DeductCoinsScoreMultiplier(int.Parse(MultiplyerScoreLabel.text));
		MultiplyerProgressSliderUpdate(purchaseValue.GetScoreMultiplierTimeLevel());
		ShowTotalCoins();
	}
	
	public void ShowRequiredCoinsForShield()
	{
		int value = purchaseValue.GetShieldTimeLevel() * intialScoreValue + intialScoreValue;
		ShieldScoreLabel.text = value.ToString();
	}
	
	public void DeductCoinsForShield()
	{
		clickManagerHUD.mNerdFlurry.LogEvent("Shield PowerUp Upgraded.", false);
		// Shield price is parsed from ShieldScoreLabel before the balance check.
		if(int.Parse(ShieldScoreLabel.text) > PlayerPrefs.GetInt("TotalCoinOnGameOver"))
		{
			PurchaseCoinsPanel.SetActive(true);
			purchaseScript.SetDeactiveHUD(gameObject);
		}
		purchaseValue.DeductCoinsShield(int.Parse(ShieldScoreLabel.text));
		ShieldProgressSliderUpdate(purchaseValue.GetShieldTimeLevel());
		ShowTotalCoins();
	}
	
	public void ShowRequiredCoinsForDubleJump()
	{
		int value = purchaseValue.GetDublejumpTimeLevel() * intialScoreValue + intialScoreValue;
		DoubleJumpLabel.text = value.ToString();
	}
	
	public void DeductCoinsForDubleJump()
	{
		clickManagerHUD.mNerdFlurry.LogEvent("Double Jump PowerUp Upgraded.", false);
		// Double-jump price is parsed from DoubleJumpLabel before the balance check.
		if(int.Parse(DoubleJumpLabel.text) > PlayerPrefs.GetInt("TotalCoinOnGameOver"))
		{
			PurchaseCoinsPanel.SetActive(true);
			purchaseScript.SetDeactiveHUD(gameObject);
		}
		
		purchaseValue.DeductCoinsDublejump(int.Parse(DoubleJumpLabel.text));
		DubleJumpProgressSliderUpdate(purchaseValue.GetDublejumpTimeLevel());
		ShowTotalCoins();
	}
	
	// Jumbo price
	public void ShowRequiredCoinsForJumbo()
	{
		// No level formula here: the label takes the powerJumboCount field as it stands.
		JumboLabel.text  = powerJumboCount.ToString();
	}
	
	public void DeductCoinsForJumbo()
	{
		clickManagerHUD.mNerdFlurry.LogEvent("JumboCoin PowerUp Upgraded.", false);
		// JumboLabel holds whatever GetjamboSliderUpdate or ShowRequiredCoinsForJumbo wrote last,
		// and that text is the price checked and charged.
		if(int.Parse(JumboLabel.text) > PlayerPrefs.GetInt("TotalCoinOnGameOver"))
		{
			PurchaseCoinsPanel.SetActive(true);
			purchaseScript.SetDeactiveHUD(gameObject);
		}
		purchaseValue.DeductCoinsJumbopower(int.Parse(JumboLabel.text));
		GetjamboSliderUpdate(purchaseValue.GetScoreJumbopowerLevel());
		ShowTotalCoins();
	}
	public void ShowTotalCoins()
	{
		// Every caller of this refresh also triggers SetPowersTime on the manager before the
		// balance is redrawn.
		powerUpManagerScriptReff.SetPowersTime();
		int totalCoins = PlayerPrefs.GetInt("TotalCoinOnGameOver");
		TotalUserCoins.text = totalCoins.ToString();
	}
	
	public void SpecialPowerupOnClick()
	{
		// Flat price of 2000; a balance of exactly 2000 qualifies and leaves 0.
		if(PlayerPrefs.GetInt("TotalCoinOnGameOver")>= 2000)
		{
			// A missing SpecialPowerupCount key reads as 0, so the first purchase stores 1.
			int powerupCount = PlayerPrefs.GetInt("SpecialPowerupCount")+1;
			PlayerPrefs.SetInt("SpecialPowerupCount",powerupCount);
			
			// Example: a balance of 2500 is saved as 500 and shown.
			int totalCoins = PlayerPrefs.GetInt("TotalCoinOnGameOver") - 2000;
			PlayerPrefs.SetInt("TotalCoinOnGameOver",totalCoins);
			TotalUserCoins.text = PlayerPrefs.GetInt("TotalCoinOnGameOver").ToString();
		}
		else if(2000 > PlayerPrefs.GetInt("TotalCoinOnGameOver"))
		{
			// Reached exactly when the balance is below 2000, as this condition is the complement
			// of the one above.
			PurchaseCoinsPanel.SetActive(true);
			purchaseScript.SetDeactiveHUD(gameObject);
		}
	}
	
	public void SkippedMission_ThreeOnClick()	// SKipping the Third submission
	{
		if(PlayerPrefs.GetInt("TotalCoinOnGameOver")>= 2000)
		{
			// The manager records the skip before the 2000 coins are taken from the saved balance.
			powerUpManagerScriptReff.SkipSubMissionThird();
			int totalCoins = PlayerPrefs.GetInt("TotalCoinOnGameOver") - 2000;
			
			PlayerPrefs.SetInt("TotalCoinOnGameOver",totalCoins);
			// The label shows the computed total directly instead of reading PlayerPrefs back.
			TotalUserCoins.text = totalCoins.ToString();
			
			// The bought row is hidden and the special-power grid is flagged so its layout is
			// redone without that row.
			ThirdSkipMission.SetActive(false);
			SpecialPowerPanel.GetComponent<UIGrid>().repositionNow = true;
		}
		else if(2000 > PlayerPrefs.GetInt("TotalCoinOnGameOver"))
		{
			PurchaseCoinsPanel.SetActive(true);
			purchaseScript.SetDeactiveHUD(gameObject);
		}
	}
	
	public void SkippedMission_FirstOnClick()
	{
		if(PlayerPrefs.GetInt("TotalCoinOnGameOver")>= 2000)
		{
			// Same steps as the third skip, using the manager's first-submission call and the
			// FirstSkipMission row.
			powerUpManagerScriptReff.SkipSubMissionFirst();
			int totalCoins = PlayerPrefs.GetInt("TotalCoinOnGameOver") - 2000;
			PlayerPrefs.SetInt("TotalCoinOnGameOver",totalCoins);
			TotalUserCoins.text = totalCoins.ToString();
			FirstSkipMission.SetActive(false);
			SpecialPowerPanel.GetComponent<UIGrid>().repositionNow = true;
		}
		else if(2000 > PlayerPrefs.GetInt("TotalCoinOnGameOver"))
		{
			PurchaseCoinsPanel.SetActive(true);
			purchaseScript.SetDeactiveHUD(gameObject);
		}
	}
	
	public void SkippedMission_SecondOnClick()
	{
		if(PlayerPrefs.GetInt("TotalCoinOnGameOver")>= 2000)
		{
			// Same steps for the second submission and the SecondSkipMission row.
			powerUpManagerScriptReff.SkipSubMissionSec();
			int totalCoins = PlayerPrefs.GetInt("TotalCoinOnGameOver") - 2000;
			PlayerPrefs.SetInt("TotalCoinOnGameOver",totalCoins);
			TotalUserCoins.text = totalCoins.ToString();
			SecondSkipMission.SetActive(false);
			SpecialPowerPanel.GetComponent<UIGrid>().repositionNow = true;
		}
		else if(2000 > PlayerPrefs.GetInt("TotalCoinOnGameOver"))
		{
			PurchaseCoinsPanel.SetActive(true);
			purchaseScript.SetDeactiveHUD(gameObject);
		}
	}
	
	
	/// <summary>
	/// Mangets the progress slider update.
	/// </summary>
	/// <param name="barLevel">Bar level.</param>
	public void MagnetProgressSliderUpdate(int barLevel)
	{
		// Levels 0 to 7 map to slider steps near level/7 (4/7 is about 0.571, shown as 0.57) and
		// to the next upgrade's price. Level 0 sets only the price and leaves the slider as it
		// was, and any other level changes nothing.
		switch(barLevel)
		{
			case 0:
					MagnetScoreLabel.text = "500";
					break;
			case 1:
					sliderMagnet.sliderValue = 0.14f;
					MagnetScoreLabel.text = "1500";
					break;
			case 2: 
					sliderMagnet.sliderValue = 0.28f;
					MagnetScoreLabel.text = "3000";
					break;
			case 3:
					sliderMagnet.sliderValue = 0.42f;
					MagnetScoreLabel.text = "7000";
					break;
			case 4:
					sliderMagnet.sliderValue = 0.57f;
					MagnetScoreLabel.text = "10000";
					break;
			case 5:
					sliderMagnet.sliderValue = 0.71f;
					MagnetScoreLabel.text = "12000";
					break;
			case 6:
					sliderMagnet.sliderValue = 0.85f;
					MagnetScoreLabel.text = "15000";
					break;
			case 7:
					// Top level: the slider is full and the price stays at 15000, the same as
					// level 6.
					sliderMagnet.sliderValue = 1f;
					MagnetScoreLabel.text = "15000";
					break;
		}
	}
	
	public void BoostProgressSliderUpdate(int barLevel)
	{
		// Same level table as the magnet, applied to the boost slider and label.
		switch(barLevel)
		{
		case 0: 
				BoostScoreLabel.text = "500";
				break;
			case 1:
					sliderBoost.sliderValue = 0.14f;
					BoostScoreLabel.text = "1500";
					break;
			case 2: 
					sliderBoost.sliderValue = 0.28f;
					BoostScoreLabel.text = "3000";
					break;
			case 3:
					sliderBoost.sliderValue = 0.42f;
					BoostScoreLabel.text = "7000";
					break;
			case 4:
					sliderBoost.sliderValue = 0.57f;
					BoostScoreLabel.text = "10000";
					break;
			case 5:
					sliderBoost.sliderValue = 0.71f;
					BoostScoreLabel.text = "12000";
					break;
			case 6:
					sliderBoost.sliderValue = 0.85f;
					BoostScoreLabel.text = "15000";
					break;
			case 7:
					sliderBoost.sliderValue = 1f;
					BoostScoreLabel.text = "15000";
					break;
		}
	}
	
	public void MultiplyerProgressSliderUpdate(int barLevel)
	{
		// Same table, for the multiplier slider and label.
		switch(barLevel)
		{
		case 0: 
				MultiplyerScoreLabel.text = "500";
				break;
			case 1:
					sliderMultiplyer.sliderValue = 0.14f;
					MultiplyerScoreLabel.text = "1500";
					break;
			case 2: 
					sliderMultiplyer.sliderValue = 0.28f;
					MultiplyerScoreLabel.text = "3000";
					break;
			case 3:
					sliderMultiplyer.sliderValue = 0.42f;
					MultiplyerScoreLabel.text = "7000";
					break;
			case 4:
					sliderMultiplyer.sliderValue = 0.57f;
					MultiplyerScoreLabel.text = "10000";
					break;
			case 5:
					sliderMultiplyer.sliderValue = 0.71f;
					MultiplyerScoreLabel.text = "12000";
					break;
			case 6:
					sliderMultiplyer.sliderValue = 0.85f;
					MultiplyerScoreLabel.text = "15000";
					break;
			case 7:
					sliderMultiplyer.sliderValue = 1f;
					MultiplyerScoreLabel.text = "15000";
					break;
		}
	}
	
	public void CoinDoublerProgressSliderUpdate(int barLevel)
	{
		// Same table, for the coin-doubler slider and label.
		switch(barLevel)
		{
			case 0: 
					CoinDoublerScoreLabel.text = "500";
					break;
			case 1:
					sliderCoindoubler.sliderValue = 0.14f;
					CoinDoublerScoreLabel.text = "1500";
					break;
			case 2: 
					sliderCoindoubler.sliderValue = 0.28f;
					CoinDoublerScoreLabel.text = "3000";
					break;
			case 3:
					sliderCoindoubler.sliderValue = 0.42f;
					CoinDoublerScoreLabel.text = "7000";
					break;
			case 4:
					sliderCoindoubler.sliderValue = 0.57f;
					CoinDoublerScoreLabel.text = "10000";
					break;
			case 5:
					sliderCoindoubler.sliderValue = 0.71f;
					CoinDoublerScoreLabel.text = "12000";
					break;
			case 6:
					sliderCoindoubler.sliderValue = 0.85f;
					CoinDoublerScoreLabel.text = "15000";
					break;
			case 7:
					sliderCoindoubler.sliderValue = 1f;
					CoinDoublerScoreLabel.text = "15000";
					break;
		}
	}
	
	public void ShieldProgressSliderUpdate(int barLevel)
	{
		// Same table, for the shield slider and label.
		switch(barLevel)
		{
			case 0:
					ShieldScoreLabel.text = "500";
					break;
			case 1:
					sliderShield.sliderValue = 0.14f;
					ShieldScoreLabel.text = "1500";
					break;
			case 2: 
					sliderShield.sliderValue = 0.28f;
					ShieldScoreLabel.text = "3000";
					break;
			case 3:
					sliderShield.sliderValue = 0.42f;
					ShieldScoreLabel.text = "7000";
					break;
			case 4:
					sliderShield.sliderValue = 0.57f;
					ShieldScoreLabel.text = "10000";
					break;
			case 5:
					sliderShield.sliderValue = 0.71f;
					ShieldScoreLabel.text = "12000";
					break;
			case 6:
					sliderShield.sliderValue = 0.85f;
					ShieldScoreLabel.text = "15000";
					break;
			case 7:
					sliderShield.sliderValue = 1f;
					ShieldScoreLabel.text = "15000";
					break;
		}
	}
	
	public void DubleJumpProgressSliderUpdate(int barLevel)
	{
		// Same table, for the double-jump slider and label.
		switch(barLevel)
		{
			case 0:
					DoubleJumpLabel.text = "500";
					break;
			case 1:
					sliderDoubleJump.sliderValue = 0.14f;
					DoubleJumpLabel.text = "1500";
					break;
			case 2: 
					sliderDoubleJump.sliderValue = 0.28f;
					DoubleJumpLabel.text = "3000";
					break;
			case 3:
					sliderDoubleJump.sliderValue = 0.42f;
					DoubleJumpLabel.text = "7000";
					break;
			case 4:
					sliderDoubleJump.sliderValue = 0.57f;
					DoubleJumpLabel.text = "10000";
					break;
			case 5:
					sliderDoubleJump.sliderValue = 0.71f;
					DoubleJumpLabel.text = "12000";
					break;
			case 6:
					sliderDoubleJump.sliderValue = 0.85f;
					DoubleJumpLabel.text = "15000";
					break;
			case 7:
					sliderDoubleJump.sliderValue = 1f;
					DoubleJumpLabel.text = "15000";
					break;
		}
	}
	
	public void GetjamboSliderUpdate(int barLevel)
	{
		// Same table for jumbo; after a purchase, this is what puts a level-based price back into
		// JumboLabel.
		switch(barLevel)
		{
			case 0:
					JumboLabel.text = "500";
					break;
			case 1:
					sliderJumbo.sliderValue = 0.14f;
					JumboLabel.text = "1500";
					break;
			case 2: 
					sliderJumbo.sliderValue = 0.28f;
					JumboLabel.text = "3000";
					break;
			case 3:
					sliderJumbo.sliderValue = 0.42f;
					JumboLabel.text = "7000";
					break;
			case 4:
					sliderJumbo.sliderValue = 0.57f;
					JumboLabel.text = "10000";
					break;
			case 5:
					sliderJumbo.sliderValue = 0.71f;
					JumboLabel.text = "12000";
					break;
			case 6:
					sliderJumbo.sliderValue = 0.85f;
					JumboLabel.text = "15000";
					break;
			case 7:
					sliderJumbo.sliderValue = 1f;
					JumboLabel.text = "15000";
					break;
		}
	}
	
	public void GetjamboTime()
	{
		// Stores 15 doubled once per saved Jumbo level: level 3 gives 15*2*2*2 = 120, and level 7
		// gives 1920. A Jumbo value outside 0 to 7 leaves JumboPowerCoinValue unchanged.
		switch(PlayerPrefs.GetInt("Jumbo"))
		{
			case 0:
					PlayerPrefs.SetInt("JumboPowerCoinValue", 15);
					break;
			case 1:
					PlayerPrefs.SetInt("JumboPowerCoinValue", 30);
					break;
			case 2: 
					PlayerPrefs.SetInt("JumboPowerCoinValue", 60);
					break;
			case 3:
					PlayerPrefs.SetInt("JumboPowerCoinValue", 120);
					break;
			case 4:
					// Level 4 also caches 240 for PowerJumboCount; other levels leave the field as
					// it was.
					powerJumboCountNew = 240;
					PlayerPrefs.SetInt("JumboPowerCoinValue", 240);
					break;
			case 5:
					PlayerPrefs.SetInt("JumboPowerCoinValue", 480);
					break;
			case 6:
					PlayerPrefs.SetInt("JumboPowerCoinValue", 960);
					break;
			case 7:
					PlayerPrefs.SetInt("JumboPowerCoinValue", 1920);
					break;
		}
	}
	/// <summary>
	/// These counts read PlayerPrefs on each access, so they follow any later save, and they return
	/// 0 for keys never written.
	/// </summary>
	public int PowerCountMagnet
	{
		get
		{
			return PlayerPrefs.GetInt("MAGNET");
		}
	}
	
	public int PowerCountShild
	{
		get
		{
			return PlayerPrefs.GetInt("SHIELD");
		}
	}
	
	public int PowerCountBoost
	{
		get
		{
			return PlayerPrefs.GetInt("Boost");
		}
	}
	
	public int PowerCountDubleJump
	{
		get
		{
			return PlayerPrefs.GetInt("DubleJump");
		}
	}
	
	public int PowerCountCoinDubler
	{
		get
		{
			return PlayerPrefs.GetInt("CoinDoubler");
		}
	}
	
	public int PowerCountDistanceDubler
	{
		get
		{
			// Reads the MULTIPLIER key.
			return PlayerPrefs.GetInt("MULTIPLIER");
		}
	}
	
	public int PowerJumboCount
	{
		get
		{
			// Returns the cached field, not a saved value; see GetjamboTime.
			return powerJumboCountNew;
		}
	}
}
