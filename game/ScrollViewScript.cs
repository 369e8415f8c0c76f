/*
 * Drives a tabbed shop screen with four panels (boost, store, earn-coin, extra); each tab handler
 * picks the one active panel, the title sprite and which tab looks pressed. Awake caches
 * references, the panels' starting positions and the tab background sprites that the handlers
 * later edit, so it must run before any handler. Reward buttons raise the coin total saved in
 * PlayerPrefs under TotalCoinOnGameOver, open a web page and refresh the coin label. Buy buttons
 * pass a product id to the billing plugin. Escape and OnDisable read and reset the Back_Handle
 * preference, which decides where Back leads.
 */
using UnityEngine;
using System.Collections.Generic;

public class ScrollViewScript : MonoBehaviour {
	public GameObject boostGridPanel; 
	public GameObject storeGridPanel; 
	public GameObject earncoinGridPanel; 
	public GameObject boostButton; 
	public GameObject earncoinButton; 
	public GameObject storeButton; 
	public GameObject _mainMenuHUD;
	public GameObject _scrollViewHUD;

	
	public GameObject extraGridPanel;
	public GameObject extraButton;
	public GameObject PurchaseCoinPanel;
	public GameObject LoadingPanel;

	public UILabel TotalCoinLabel;
	public GameObject topText;
	private float increaseCoinDoublerBarValue ;
	private float increaseMagnetBarValue ;
	private float increaseMultiplyerBarValue ;
	private float increaseVicinityBarValue ;
	
	/// <summary>
	/// Starting positions of the four panels, taken in Awake; the tab handlers restore only their
	/// y.
	/// </summary>
	private Vector3 boostGridPosition;
	private Vector3 storeGridPosition;
	private Vector3 earnCoinGridPosition;
	private Vector3 extraCoinGridPosition;

	private List<string> productList;
	public GameObject facebookLikeGrid;
	public UIGrid earnGridPanel;
	private ScoreManager scoreScript;
	public GameObject GameOverHUD;
	private AudiomanagerScript audiomanagerScriptReff;
	private StoreKitInitializeScript storeKitInitializeScript;
	private List<string> productIdnt;
	public ClickManagerHUD clickManagerHUD;
	
	
	/// <summary>
	/// Awake finds the Background sprite and Buy_Txt label under both like buttons by child name,
	/// so those child names must stay as they are.
	/// </summary>
	public GameObject FacebookLikeButton;
	public GameObject FacebookOtherLikeButton;
	
	private UISprite Facebooksprite;
	private UISprite Twittersprite;
	private UISprite FacebookOthersprite;
	private UILabel FacebookLabel;
    private UILabel FacebookOtherLabel;
	
	
	private UISprite topTextSprite;
	/// <summary>
	/// The first UISlicedSprite under each tab button; the tab handlers swap its sprite name
	/// between the normal and pressed art.
	/// </summary>
	private UISlicedSprite boostButtonBackground_Sprite;
	private UISlicedSprite earncoinButtonBackground_Sprite;
	private UISlicedSprite storeButtonBackground_Sprite;
	private UISlicedSprite extraButtonBackground_Sprite;
	private bool isNetAvailable;
	private PowerUpManager PowerUpManagerScript;

	

	void Awake() {
		FacebookOthersprite = FacebookOtherLikeButton.transform.FindChild("Background").GetComponent<UISprite>();
		FacebookOtherLabel = FacebookOtherLikeButton.transform.FindChild("Buy_Txt").GetComponent<UILabel>();

		Facebooksprite = FacebookLikeButton.transform.FindChild("Background").GetComponent<UISprite>();
		FacebookLabel = FacebookLikeButton.transform.FindChild("Buy_Txt").GetComponent<UILabel>();
		
		// Managers are found by scene object name, so AudioManager, GameManager and fbInitializeGO
		// must exist when this Awake runs.
		audiomanagerScriptReff=GameObject.Find ("AudioManager").GetComponent<AudiomanagerScript>();
		scoreScript=GameObject.Find("GameManager").GetComponent<ScoreManager>();
		storeKitInitializeScript=GameObject.Find("fbInitializeGO").GetComponent<StoreKitInitializeScript>();
		productIdnt=new List<string>();
	
		extraCoinGridPosition = extraGridPanel.transform.position;		
		
		boostGridPosition = boostGridPanel.transform.position;
		storeGridPosition = storeGridPanel.transform.position;
		earnCoinGridPosition = earncoinGridPanel.transform.position;
		
		extraButtonBackground_Sprite= extraButton.GetComponentInChildren<UISlicedSprite>();
		boostButtonBackground_Sprite= boostButton.GetComponentInChildren<UISlicedSprite>();
		earncoinButtonBackground_Sprite= earncoinButton.GetComponentInChildren<UISlicedSprite>();
		storeButtonBackground_Sprite= storeButton.GetComponentInChildren<UISlicedSprite>();
		
		PowerUpManagerScript=GameObject.Find("GameManager").GetComponent<PowerUpManager>();
		
		topTextSprite= topText.GetComponent<UISprite>();
		
		// When FacebookLiked holds "Yes", the like entry is hidden and repositionNow makes the
		// UIGrid lay out its remaining children again so no gap is left.
		if(PlayerPrefs.GetString("FacebookLiked").Equals("Yes"))
		{
			facebookLikeGrid.SetActive(false);
			earnGridPanel.repositionNow=true;
		}
	}

	// Use this for initialization
	void Start () {
		
		// GetInt returns 0 for an unset key, so a fresh install also takes this branch.
		if(PlayerPrefs.GetInt("AdRemoved")==0)
		{
			AppLovin.HideAd ();
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	   // Escape, which is also the Android back key, does nothing while the coin-purchase panel is
	   // open. Otherwise, GameOver_HUD returns to the game-over screen, and Menu_HUD or any other
	   // value, including an unset one, loads the scene named test.
	   if(Input.GetKeyDown("escape"))
		{
			if(PurchaseCoinPanel.activeSelf)
			{
			}
		   else if(PlayerPrefs.GetString("Back_Handle").Equals("Menu_HUD"))
			{
				Application.LoadLevel("test");
			}
			else if(PlayerPrefs.GetString("Back_Handle").Equals("GameOver_HUD"))
			{
				GameOverHUD.SetActive(true);
				_scrollViewHUD.SetActive(false);
			}
			else 
			{
				Application.LoadLevel("test");
			}	       
	   }
	}
	
	void OnDisable()
	{
		// Leaving the screen resets Back_Handle to Menu_HUD, so Escape reloads the test scene
		// until Back_Handle is set to GameOver_HUD again.
		PlayerPrefs.SetString("bun","bun_one");
		PlayerPrefs.SetString("Back_Handle","Menu_HUD");
	}
	void OnEnable()
	{
	}
	
       /// <summary>
       /// Restores the panel's saved y while keeping its current x and z, sets the title, marks
       /// this tab pressed and the other three normal, and leaves only this panel active. The other
       /// three tab handlers follow the same pattern for their own panel.
       /// </summary>
       void performBoostButtonOnClick()
       {
		audiomanagerScriptReff.MenuBtnSoundSound();
		boostGridPanel.transform.position=new Vector3(boostGridPanel.transform.position.x,boostGridPosition.y,boostGridPanel.transform.position.z);
		topTextSprite.spriteName="boost_text";
		boostButtonBackground_Sprite.spriteName="boost_pressed";
		earncoinButtonBackground_Sprite.spriteName="earncoin_normal";
		storeButtonBackground_Sprite.spriteName="store_normal";
		extraButtonBackground_Sprite.spriteName="Extra";
		boostGridPanel.SetActive(true);
		earncoinGridPanel.SetActive(false);
		storeGridPanel.SetActive(false);
		extraGridPanel.SetActive(false);
       }
        /// <summary>
        /// This is the only public tab handler, so other scripts can open the store tab directly.
        /// </summary>
        public void performStoreButtonOnClick() 
       {
		audiomanagerScriptReff.MenuBtnSoundSound();
		storeGridPanel.transform.position=new Vector3(storeGridPanel.transform.position.x,storeGridPosition.y,storeGridPanel.transform.position.z);
		topTextSprite.spriteName="store_text";
		boostButtonBackground_Sprite.spriteName="boost_normal";
		earncoinButtonBackground_Sprite.spriteName="earncoin_normal";
		storeButtonBackground_Sprite.spriteName="store_pressed";
		extraButtonBackground_Sprite.spriteName="Extra";
		boostGridPanel.SetActive(false);
		earncoinGridPanel.SetActive(false);
		storeGridPanel.SetActive(true);
		extraGridPanel.SetActive(false);
       }
	   void performEarnCoinButtonOnClick() 
       {
		audiomanagerScriptReff.MenuBtnSoundSound();
		earncoinGridPanel.transform.position=new Vector3(earncoinGridPanel.transform.position.x,earnCoinGridPosition.y,earncoinGridPanel.transform.position.z);
		topTextSprite.spriteName="earn_text";
		boostButtonBackground_Sprite.spriteName="boost_normal";
		earncoinButtonBackground_Sprite.spriteName="earncoin_pressed";
		storeButtonBackground_Sprite.spriteName="store_normal";
		extraButtonBackground_Sprite.spriteName="Extra";
		boostGridPanel.SetActive(false);
		earncoinGridPanel.SetActive(true);
		storeGridPanel.SetActive(false);
		extraGridPanel.SetActive(false);
       }
	   void performExtraButtonOnClick() 
       {	
		audiomanagerScriptReff.MenuBtnSoundSound();
		extraGridPanel.transform.position=new Vector3(extraGridPanel.transform.position.x,extraCoinGridPosition.y,extraGridPanel.transform.position.z);
		topTextSprite.spriteName="Extra_title";
		boostButtonBackground_Sprite.spriteName="boost_normal";
		earncoinButtonBackground_Sprite.spriteName="earncoin_normal";
		storeButtonBackground_Sprite.spriteName="store_normal";
		extraButtonBackground_Sprite.spriteName="Extra_pressed";
		boostGridPanel.SetActive(false);
		earncoinGridPanel.SetActive(false);
		storeGridPanel.SetActive(false);
		extraGridPanel.SetActive(true);
       }
	   /// <summary>
	   /// Pays once: the FacebookLikeButton flag is set to 1 after the payout, so later clicks skip
	   /// the whole block, sound included. Example: a saved total of 250 becomes 1250, the label
	   /// shows 1250, and the button turns faded with the text "Liked".
	   /// </summary>
	   void FacebookLikeButtonOnClick()
       {
		if(PlayerPrefs.GetInt("FacebookLikeButton") != 1)
		{
			audiomanagerScriptReff.MenuBtnSoundSound();
			
			int totalCoin =PlayerPrefs.GetInt("TotalCoinOnGameOver") + 1000;
			
			PlayerPrefs.SetInt("TotalCoinOnGameOver",totalCoin);
			Application.OpenURL("https://www.facebook.com/examplestudiopage");
			PlayerPrefs.SetInt("FacebookLikeButton",1);
			
			TotalCoinLabel.text=PlayerPrefs.GetInt("TotalCoinOnGameOver").ToString();
			Facebooksprite.spriteName="buy_btn_faded";
			FacebookLabel.text = "Liked";
		}
       }
	   
	   /// <summary>
	   /// This is the same one-time 1000-coin reward, tracked by its own flag, so each like button
	   /// pays once.
	   /// </summary>
	   void FacebookLikeOtherButtonOnClick()
       {
		if(PlayerPrefs.GetInt("FacebookLikeOtherButton") != 1)
		{
			audiomanagerScriptReff.MenuBtnSoundSound();
			
			int totalCoin =PlayerPrefs.GetInt("TotalCoinOnGameOver") + 1000;
			
			PlayerPrefs.SetInt("TotalCoinOnGameOver",totalCoin);
			Application.OpenURL("https://www.facebook.com/pages/example-game-page/000000000000000");
			PlayerPrefs.SetInt("FacebookLikeOtherButton",1);
			
			TotalCoinLabel.text=PlayerPrefs.GetInt("TotalCoinOnGameOver").ToString();
			FacebookOthersprite.spriteName="buy_btn_faded";
			FacebookOtherLabel.text = "Liked";
		}
       }
       /// <summary>
       /// This button has no once-only flag, so each click adds 500 to the saved total and logs an
       /// event through clickManagerHUD.
       /// </summary>
       void BugReportButtonClick()
       {
		audiomanagerScriptReff.MenuBtnSoundSound();
		int totalCoin =PlayerPrefs.GetInt("TotalCoinOnGameOver") + 500;			
		PlayerPrefs.SetInt("TotalCoinOnGameOver",totalCoin);
		Application.OpenURL("http://feedback.example/support/feedback/index.php?packagename=com.velnono.nightsurfer&device=android");
      
		TotalCoinLabel.text=PlayerPrefs.GetInt("TotalCoinOnGameOver").ToString();
		clickManagerHUD.mNerdFlurry.LogEvent("BugReport buttton from store Clicked",false);
       }
	   /// <summary>
	   /// Same 500-coin payout as the bug report button, with a different page and event name.
	   /// </summary>
	   void FeedBackReportButtonClick()
       {
		audiomanagerScriptReff.MenuBtnSoundSound();
		int totalCoin =PlayerPrefs.GetInt("TotalCoinOnGameOver") + 500;			
		PlayerPrefs.SetInt("TotalCoinOnGameOver",totalCoin);
		Application.OpenURL("http://feedback.example/support/feedback/index.php?packagename=com.velnono.nightsurfer");
      
		TotalCoinLabel.text=PlayerPrefs.GetInt("TotalCoinOnGameOver").ToString();
		clickManagerHUD.mNerdFlurry.LogEvent("FeedBack buttton from store Clicked",false);
       }
       /// <summary>
       /// Each buy handler only passes a fixed product id to IABAndroid.purchaseProduct. Nothing in
       /// this class reacts to the outcome or adds coins itself.
       /// </summary>
       void bagOfCoins_BuyButtonOnClick()
       {
			IABAndroid.purchaseProduct("com.velnono.nightsurfer.bag_of_coins");
       }
       void removeAd_BuyButtonClick()
       {
			IABAndroid.purchaseProduct("com.velnono.nightsurfer.remove_ads");
       }
       void stackOfCoins_BuyButtonClick()
       {
			IABAndroid.purchaseProduct("com.velnono.nightsurfer.stack_of_coins");
       }
	   void pileOfCoins_BuyButtonClick()
       {
			IABAndroid.purchaseProduct("com.velnono.nightsurfer.pile_of_coins");
       }
	   void pilesOfCoins_BuyButtonClick()
       {
			IABAndroid.purchaseProduct("com.velnono.nightsurfer.bucket_of_coins");
       }
		void specialPower_BuyButtonClick()
       {
			IABAndroid.purchaseProduct("com.velnono.nightsurfer.special_power");
       }

}
