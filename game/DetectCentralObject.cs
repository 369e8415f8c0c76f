/*
 * Runs the character shop screen from values saved in PlayerPrefs. Start reads the coin total, the
 * four purchase flags and the selected index once, then sets the labels, buy buttons and one check
 * mark. Each Select method then does one of three things: it buys the character by deducting the
 * price and saving the flag, it opens the coin purchase panel when the player lacks coins, or it
 * only re-selects a character that is already bought. A purchase or selection marks one check and
 * clears the other four. Escape and HomeButton both load the test scene.
 */
using UnityEngine;

/// <summary>
/// Character shop: buys characters with the coins stored under TotalCoinOnGameOver and stores the
/// chosen one under PlayerTexture (0 Alex, 1 Lina, 2 Wola, 3 Oozie, 4 Boogy).
/// </summary>
public class DetectCentralObject : MonoBehaviour {
	public UISprite AlexSelectedImage;
	public UISprite LinaSelectedImage;
	/// <summary>
	/// Each check sprite is switched between check_selected and check_UnSelected by the Select
	/// methods; the Boggy spelling matches the scene reference.
	/// </summary>
	public UISprite WolaSelectedImage, BoggySelectedImage,OozieSelectedImage;

	public UILabel TotalCoinLabel;
	/// <summary>
	/// A purchased character's price and purchase labels are blanked, both in Start and right after
	/// buying.
	/// </summary>
	public UILabel WolaCoinLabel, WolaPurchaseLabel, LinaCoinLabel, LinaPurchaseLabel,
					BoogyCoinLabel,BoogyPuchaseLabel,OozieCoinLabel, OoziePuchaseLabel;

	/// <summary>
	/// Each buy button needs a UISlicedSprite in its hierarchy, whose sprite is swapped to
	/// Select_button once the character is owned.
	/// </summary>
	public GameObject WolaBuyButton, WolaCoinImg,LinaCoinImg,LinaBuyButton,
					  BoogyBuyButton,BoogyCoinImg,OozieBuyButton,OozieCoinImg;

	/// <summary>
	/// When coins are short, MeCharacterHUD is handed to the panel's script through SetDeactiveHUD.
	/// </summary>
	public GameObject PurchaseCoinsPanel,MeCharacterHUD;
	/// <summary>
	/// This field stays null until Start runs, and the short-of-coins branches call through it.
	/// </summary>
	PurchaseCoinsPanelScript purchaseScript;
	/// <summary>
	/// Buying and selecting log an event through mNerdFlurry; opening the coin panel logs nothing.
	/// </summary>
	public ClickManagerHUD clickManagerHUD;

	// Use this for initialization
	void Start () {

		// GetInt returns 0 for a missing key, so the ad is hidden unless AdRemoved was saved as a
		// non-zero value.
		if(PlayerPrefs.GetInt("AdRemoved") == 0){
			AppLovin.HideAd();
		}
		
		// Coin total and purchase flags are read once here, so the labels reflect the state at the
		// time the scene loads.
		TotalCoinLabel.text = PlayerPrefs.GetInt("TotalCoinOnGameOver").ToString();
		// The panel must carry a PurchaseCoinsPanelScript, or the later SetDeactiveHUD calls will
		// fail.
		purchaseScript = PurchaseCoinsPanel.GetComponent<PurchaseCoinsPanelScript>();

		// A purchased character loses its price display and shows the Select button instead of
		// Buy.
		if(PlayerPrefs.GetString("purchasewola").Equals("purchased")){

			WolaCoinImg.SetActive(false);
		    WolaCoinLabel.text = string.Empty;
			WolaPurchaseLabel.text = string.Empty;
			// This is the same sprite swap the buy branch makes, so an owned character looks the
			// same after a reload.
			WolaBuyButton.GetComponentInChildren<UISlicedSprite>().spriteName = "Select_button";

		}

		if(PlayerPrefs.GetString("purchaselina").Equals("purchased")){

			LinaCoinImg.SetActive(false);
			LinaCoinLabel.text = string.Empty;
			LinaPurchaseLabel.text = string.Empty;
			LinaBuyButton.GetComponentInChildren<UISlicedSprite>().spriteName = "Select_button";

		}

		// The key must match the spelling used in SelectBoogyCharacter exactly, including the
		// capital B.
		if(PlayerPrefs.GetString("purchaseBoogy").Equals("purchased")){
			
			BoogyCoinImg.SetActive(false);
			BoogyCoinLabel.text = string.Empty;
			BoogyPuchaseLabel.text = string.Empty;
			BoogyBuyButton.GetComponentInChildren<UISlicedSprite>().spriteName = "Select_button";
		}

		if(PlayerPrefs.GetString("purchaseOozie").Equals("purchased")){
			
			OozieCoinImg.SetActive(false);
			OozieCoinLabel.text = string.Empty;
			OoziePuchaseLabel.text = string.Empty;
			OozieBuyButton.GetComponentInChildren<UISlicedSprite>().spriteName = "Select_button";
		}

		// Only one check mark is set here; the others keep their scene sprite, which is expected
		// to be unselected.
		if(PlayerPrefs.GetInt("PlayerTexture") == 0){
			AlexSelectedImage.spriteName = "check_selected";
		}
		else if(PlayerPrefs.GetInt("PlayerTexture") == 1){
			LinaSelectedImage.spriteName = "check_selected";
		}
		else if(PlayerPrefs.GetInt("PlayerTexture") == 2){
			WolaSelectedImage.spriteName = "check_selected";
		}
		else if(PlayerPrefs.GetInt("PlayerTexture") == 3){
			OozieSelectedImage.spriteName = "check_selected";
		}
		else if(PlayerPrefs.GetInt("PlayerTexture") == 4){
			// An index outside 0 to 4 matches no branch and leaves every check mark at its scene
			// sprite.
			BoggySelectedImage.spriteName = "check_selected";
		}
		
	}


	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown ("escape")) {
			// Escape returns to the menu scene only when the coin purchase panel is closed, so
			// back first has to dismiss that panel.
			if(!PurchaseCoinsPanel.activeSelf){
				// The menu is loaded by its scene name, so renaming that scene breaks both this
				// call and HomeButton.
				Application.LoadLevel("test");
			}
		}
	}
	
	/// <summary>
	/// Alex has no purchase check and can always be selected.
	/// </summary>
	public void SelectAlexCharacter(){
		// Selecting Alex touches neither the coin total nor any purchase flag.
		PlayerPrefs.SetInt("PlayerTexture",0);
		clickManagerHUD.mNerdFlurry.LogEvent("Alex is selected ");
		AlexSelectedImage.spriteName = "check_selected";
		LinaSelectedImage.spriteName  = "check_UnSelected";
		WolaSelectedImage.spriteName  = "check_UnSelected";
		BoggySelectedImage.spriteName  = "check_UnSelected";
		OozieSelectedImage.spriteName  = "check_UnSelected";
	}
	
	public void SelectWolaCharacter(){

		// Buying requires the full 30000 coins and an unset purchase flag; e.g. 42000 coins leaves
		// 12000 and Wola becomes the selected character.
		if(PlayerPrefs.GetInt("TotalCoinOnGameOver") >= 30000 && 
		   PlayerPrefs.GetString("purchasewola").Equals(string.Empty)){

			// The branch checks for at least 30000 coins first, so Coins can't go below 0; for
			// example, 30000 coins leaves 0.
			int TotalCoins = PlayerPrefs.GetInt("TotalCoinOnGameOver");		
			int coinsToPurchase = 30000;
			int Coins = TotalCoins - coinsToPurchase;
			PlayerPrefs.SetInt("TotalCoinOnGameOver", Coins);
			PlayerPrefs.SetInt("PlayerTexture", 2);
			clickManagerHUD.mNerdFlurry.LogEvent("Wola is purchased ");
			// The label is set from the new total, since Start read the count only once.
			TotalCoinLabel.text = Coins.ToString();
			WolaSelectedImage.spriteName  = "check_selected";
			AlexSelectedImage.spriteName  = "check_UnSelected";
			LinaSelectedImage.spriteName  = "check_UnSelected";
			BoggySelectedImage.spriteName  = "check_UnSelected";
			OozieSelectedImage.spriteName  = "check_UnSelected";
			
			WolaCoinImg.SetActive(false);
			// A single space is used here where Start uses string.Empty; either way the price text
			// is hidden.
			WolaCoinLabel.text = " ";
			WolaPurchaseLabel.text = " ";
			WolaBuyButton.GetComponentInChildren<UISlicedSprite>().spriteName = "Select_button";

			// The flag is written last; every other branch tests it, so later clicks only select
			// Wola.
			PlayerPrefs.SetString("purchasewola", "purchased");
		}
		else if(PlayerPrefs.GetInt("TotalCoinOnGameOver") < 30000 && 
		        PlayerPrefs.GetString("purchasewola").Equals(string.Empty)){
			// For example, 29999 coins with no flag opens the panel and changes nothing else: no
			// coins are spent and PlayerTexture is not written.
			PurchaseCoinsPanel.SetActive(true);
			purchaseScript.SetDeactiveHUD(MeCharacterHUD);
		}
		else if(PlayerPrefs.GetString("purchasewola").Equals("purchased")){
			clickManagerHUD.mNerdFlurry.LogEvent("Wola is selected ");
			PlayerPrefs.SetInt("PlayerTexture",2);
			WolaSelectedImage.spriteName  = "check_selected";
			AlexSelectedImage.spriteName  = "check_UnSelected";
			LinaSelectedImage.spriteName  = "check_UnSelected";
			BoggySelectedImage.spriteName  = "check_UnSelected";
			OozieSelectedImage.spriteName  = "check_UnSelected";
		}
	}
	
	/// <summary>
	/// Same flow as Wola: price 30000, texture index 1.
	/// </summary>
	public void SelectLinaCharacter(){

		// GetString returns an empty string for a missing key, so a character that was never
		// bought passes the flag test.
		if(PlayerPrefs.GetInt("TotalCoinOnGameOver") >= 30000 && 
		   PlayerPrefs.GetString("purchaselina").Equals(string.Empty)){

			int TotalCoins = PlayerPrefs.GetInt("TotalCoinOnGameOver");

			int coinsToPurchase = 30000;
			int Coins = TotalCoins - coinsToPurchase;
			PlayerPrefs.SetInt("TotalCoinOnGameOver", Coins);
			PlayerPrefs.SetInt("PlayerTexture",1);
			clickManagerHUD.mNerdFlurry.LogEvent("Lina is purchased ");

			TotalCoinLabel.text = Coins.ToString();
			LinaSelectedImage.spriteName  = "check_selected";
			AlexSelectedImage.spriteName  = "check_UnSelected";
			WolaSelectedImage.spriteName  = "check_UnSelected";
			BoggySelectedImage.spriteName  = "check_UnSelected";
			OozieSelectedImage.spriteName  = "check_UnSelected";
			LinaCoinImg.SetActive(false);
			LinaCoinLabel.text = " ";
			LinaPurchaseLabel.text = " ";
			LinaBuyButton.GetComponentInChildren<UISlicedSprite>().spriteName = "Select_button";

			// Saving the flag after the coin deduction means a second click falls into the
			// select-only branch.
			PlayerPrefs.SetString("purchaselina", "purchased");
		}
		else if(PlayerPrefs.GetInt("TotalCoinOnGameOver") < 30000 && 
		        PlayerPrefs.GetString("purchaselina").Equals(string.Empty)){
			// Lina's short-of-coins path matches Wola's: the panel opens and the current selection
			// stays unchanged.
			PurchaseCoinsPanel.SetActive(true);
			purchaseScript.SetDeactiveHUD(MeCharacterHUD);
		}
		else if(PlayerPrefs.GetString("purchaselina").Equals("purchased")){
			clickManagerHUD.mNerdFlurry.LogEvent("Lina is selected ");
			PlayerPrefs.SetInt("PlayerTexture",1);
			WolaSelectedImage.spriteName  = "check_UnSelected";
			AlexSelectedImage.spriteName  = "check_UnSelected";
			LinaSelectedImage.spriteName  = "check_selected";
			BoggySelectedImage.spriteName  = "check_UnSelected";
			OozieSelectedImage.spriteName  = "check_UnSelected";
		}
	}

	/// <summary>
	/// Oozie and Boogy cost 50000; e.g. 50000 coins leaves exactly 0.
	/// </summary>
	public void SelectOozieCharacter(){
		
		// The threshold and the deducted amount are both 50000 and must be changed together.
		if(PlayerPrefs.GetInt("TotalCoinOnGameOver") >= 50000 && 
		   PlayerPrefs.GetString("purchaseOozie").Equals(string.Empty)){
			
			int TotalCoins = PlayerPrefs.GetInt("TotalCoinOnGameOver");

			int coinsToPurchase = 50000;
			int Coins = TotalCoins-coinsToPurchase;
			PlayerPrefs.SetInt("TotalCoinOnGameOver", Coins);
			PlayerPrefs.SetInt("PlayerTexture",3);
			clickManagerHUD.mNerdFlurry.LogEvent("Oozie is purchased ");

			TotalCoinLabel.text = Coins.ToString();
			WolaSelectedImage.spriteName  = "check_UnSelected";
			AlexSelectedImage.spriteName  = "check_UnSelected";
			LinaSelectedImage.spriteName  = "check_UnSelected";
			BoggySelectedImage.spriteName  = "check_UnSelected";
			OozieSelectedImage.spriteName  = "check_selected";
			OozieCoinImg.SetActive(false);
			OozieCoinLabel.text = " ";
			OoziePuchaseLabel.text = " ";
			OozieBuyButton.GetComponentInChildren<UISlicedSprite>().spriteName = "Select_button";

			// With the flag saved, Start will show Oozie's Select button on the next scene load.
			PlayerPrefs.SetString("purchaseOozie", "purchased");
		}
		else if(PlayerPrefs.GetInt("TotalCoinOnGameOver") < 50000 && 
		        PlayerPrefs.GetString("purchaseOozie").Equals(string.Empty)){

			PurchaseCoinsPanel.SetActive(true);
			purchaseScript.SetDeactiveHUD(MeCharacterHUD);
		}
		else if(PlayerPrefs.GetString("purchaseOozie").Equals("purchased")){
			clickManagerHUD.mNerdFlurry.LogEvent("Oozie is selected ");
			PlayerPrefs.SetInt("PlayerTexture",3);
			WolaSelectedImage.spriteName  = "check_UnSelected";
			AlexSelectedImage.spriteName  = "check_UnSelected";
			LinaSelectedImage.spriteName  = "check_UnSelected";
			BoggySelectedImage.spriteName  = "check_UnSelected";
			OozieSelectedImage.spriteName  = "check_selected";
		}
	}

	/// <summary>
	/// Boogy uses texture index 4 and the purchaseBoogy key; the field names spell it Boggy.
	/// </summary>
	public void SelectBoogyCharacter(){

		// Boogy's flow and 50000 price match Oozie's; only the key, texture index and sprites
		// differ.
		if(PlayerPrefs.GetInt("TotalCoinOnGameOver") >= 50000 && 
		   PlayerPrefs.GetString("purchaseBoogy").Equals(string.Empty)){
			
			int TotalCoins = PlayerPrefs.GetInt("TotalCoinOnGameOver");
			
			int coinsToPurchase = 50000;
			int Coins = TotalCoins-coinsToPurchase;
			PlayerPrefs.SetInt("TotalCoinOnGameOver", Coins);
			PlayerPrefs.SetInt("PlayerTexture",4);
			clickManagerHUD.mNerdFlurry.LogEvent("Boogy is purchased ");

			TotalCoinLabel.text = Coins.ToString();
			WolaSelectedImage.spriteName  = "check_UnSelected";
			AlexSelectedImage.spriteName  = "check_UnSelected";
			LinaSelectedImage.spriteName  = "check_UnSelected";
			BoggySelectedImage.spriteName  = "check_selected";
			OozieSelectedImage.spriteName  = "check_UnSelected";
			BoogyCoinImg.SetActive(false);
			BoogyCoinLabel.text = " ";
			BoogyPuchaseLabel.text = " ";
			BoogyBuyButton.GetComponentInChildren<UISlicedSprite>().spriteName = "Select_button";

			PlayerPrefs.SetString("purchaseBoogy", "purchased");
		}
		else if(PlayerPrefs.GetInt("TotalCoinOnGameOver") < 50000 && 
		        PlayerPrefs.GetString("purchaseBoogy").Equals(string.Empty)){
			PurchaseCoinsPanel.SetActive(true);
			purchaseScript.SetDeactiveHUD(MeCharacterHUD);
		}
		else if(PlayerPrefs.GetString("purchaseBoogy").Equals("purchased")){
			// Re-selecting an owned Boogy only rewrites the index and the check marks; coins stay
			// unchanged.
			PlayerPrefs.SetInt("PlayerTexture",4);
			clickManagerHUD.mNerdFlurry.LogEvent("Boogy is selected ");
			WolaSelectedImage.spriteName  = "check_UnSelected";
			AlexSelectedImage.spriteName  = "check_UnSelected";
			LinaSelectedImage.spriteName  = "check_UnSelected";
			BoggySelectedImage.spriteName  = "check_selected";
			OozieSelectedImage.spriteName  = "check_UnSelected";
		}
	}

	public void HomeButton(){
		// Unlike escape in Update, this loads the menu even when the coin purchase panel is open.
		Application.LoadLevel("test");
	}
}
