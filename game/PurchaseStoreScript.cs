using UnityEngine;

/// <summary>
/// Upgrade levels bought in the store. Each level is kept in PlayerPrefs under the key that
/// StoreScript's PowerCount properties and GetjamboTime read, and is paid from "TotalCoinOnGameOver".
/// </summary>
public class PurchaseStoreScript : MonoBehaviour {

	const int MaxLevel = 7;

	public int GetMagnetTimeLevel () { return PlayerPrefs.GetInt("MAGNET"); }
	public int GetBoostTimeLevel () { return PlayerPrefs.GetInt("Boost"); }
	public int GetCoinDoubleTimeLevel () { return PlayerPrefs.GetInt("CoinDoubler"); }
	public int GetScoreMultiplierTimeLevel () { return PlayerPrefs.GetInt("MULTIPLIER"); }
	public int GetShieldTimeLevel () { return PlayerPrefs.GetInt("SHIELD"); }
	public int GetDublejumpTimeLevel () { return PlayerPrefs.GetInt("DubleJump"); }
	public int GetScoreJumbopowerLevel () { return PlayerPrefs.GetInt("Jumbo"); }

	public void DeductCoinsMagnet (int price) { Upgrade("MAGNET", price); }
	public void DeductCoinsBoost (int price) { Upgrade("Boost", price); }
	public void DeductCoinDoubler (int price) { Upgrade("CoinDoubler", price); }
	public void DeductCoinsScoreMultiplier (int price) { Upgrade("MULTIPLIER", price); }
	public void DeductCoinsShield (int price) { Upgrade("SHIELD", price); }
	public void DeductCoinsDublejump (int price) { Upgrade("DubleJump", price); }
	public void DeductCoinsJumbopower (int price) { Upgrade("Jumbo", price); }

	// The store calls this even after opening the coin panel, so a short balance is refused here.
	void Upgrade (string levelKey, int price)
	{
		int coins = PlayerPrefs.GetInt("TotalCoinOnGameOver");
		if(price > coins || PlayerPrefs.GetInt(levelKey) >= MaxLevel)
			return;
		PlayerPrefs.SetInt("TotalCoinOnGameOver", coins - price);
		PlayerPrefs.SetInt(levelKey, PlayerPrefs.GetInt(levelKey) + 1);
	}
}
