// Store, characters, in-app purchases, settings and sharing, driven from the start's scene.
using System.Linq;
using UnityEngine;
using Xunit;

[Collection("scene")]
public class StoreTests
{
	static string Tap(params string[] buttons) { return string.Join("\n", buttons.Select(b => Host.Command("tap " + b))); }
	static string Text(string path) { return Host.Find(path, true).GetComponent<UILabel>().text; }
	static string Sprite(string path) { return Host.Find(path, true).GetComponent<UISprite>().spriteName; }
	static int Coins { get { return PlayerPrefs.GetInt("TotalCoinOnGameOver"); } }
	static bool Shown(string name) { return Host.Find(name, true) != null; }

	// Seven upgrades through seven levels, the jumbo value, the special power-up, a short balance, the tabs,
	// the free coins, and an upgraded duration in the next run.
	[Fact]
	public void StoreUpgradesReachTheNextRun()
	{
		Host.Start(1);
		PlayerPrefs.SetInt("TotalCoinOnGameOver", 400000);
		PlayerPrefs.SetInt("EnableSpacilPower", 1);
		Tap("Shop");
		int[] prices = { 500, 1500, 3000, 7000, 10000, 12000, 15000 };
		int coins = 400000;
		foreach (string row in new[] { "Boost", "CoinDoubler", "Magnet", "Multiplier", "Shield", "DoubleJump", "Jumbo" })
		{
			for (int level = 0; level < 7; level++)
			{
				Assert.Equal(prices[level].ToString(), Text(row + "/Price"));
				Tap("Upgrade" + row);
				Assert.Equal(coins -= prices[level], Coins);
				Assert.Equal((level + 1) / 7f, Host.Find(row + "/Level").GetComponent<UISlider>().sliderValue, 1);
			}
			Tap("Upgrade" + row);
			Assert.Equal(coins, Coins);
		}
		Assert.Equal("57000", Text("Store/TotalCoins"));
		Assert.Equal(new[] { 7, 7, 7, 7, 7, 7, 7 }, new[] { "MAGNET", "Boost", "CoinDoubler", "MULTIPLIER", "SHIELD", "DubleJump", "Jumbo" }.Select(PlayerPrefs.GetInt));
		Assert.Equal(1920, PlayerPrefs.GetInt("JumboPowerCoinValue"));

		Tap("ExtraTab", "BuySpecialPower");
		Assert.Equal("Extra_title", Sprite("Store/TopText"));
		Assert.Equal(1, PlayerPrefs.GetInt("SpecialPowerupCount"));
		Assert.Equal(55000, Coins);
		PlayerPrefs.SetInt("TotalCoinOnGameOver", 100);
		Assert.Contains("shown [UI Root/PurchaseCoins]", Tap("BuySpecialPower"));
		Tap("GetCoins");
		Assert.False(Shown("PurchaseCoins"));
		Assert.Equal("store_text", Sprite("Store/TopText"));
		Assert.True(Shown("BuyBagOfCoins"));
		Tap("EarnTab", "FacebookLike", "FacebookLike", "FacebookLikeOther", "BugReport", "Feedback");
		Assert.Equal(3100, Coins);
		Assert.Equal("Liked", Text("FacebookLike/Buy_Txt"));
		Tap("BoostTab");
		Assert.Equal("boost_text", Sprite("Store/TopText"));

		// The magnet now lasts (7 + 2) x 3.5 s: after 9 s its bar is still at 1 - 9/31.5.
		Tap("Home", "Play", "SpecialMagnet");
		Host.Command("wait 9");
		Assert.Equal(0.71f, Host.Find("GamePlay/PowerBar", true).GetComponent<UISlider>().sliderValue, 2);
	}

	// A short balance opens the coin panel, and the upgrade that the store still asks for is refused.
	[Fact]
	public void UpgradeWithAShortBalanceIsRefused()
	{
		Host.Start(1);
		PlayerPrefs.SetInt("TotalCoinOnGameOver", 100);
		Tap("Shop");
		Assert.Contains("shown [UI Root/PurchaseCoins]", Tap("UpgradeMagnet"));
		Assert.Equal(100, Coins);
		Assert.Equal(0, PlayerPrefs.GetInt("MAGNET"));
		Assert.Equal("500", Text("Magnet/Price"));
	}

	// Buy and select characters, check marks, short balance, the menu's heads and the next run's skin.
	[Fact]
	public void CharactersAreBoughtSelectedAndWorn()
	{
		Host.Start(1);
		PlayerPrefs.SetInt("TotalCoinOnGameOver", 40000);
		Tap("Characters", "SelectOozie");
		Assert.True(Shown("PurchaseCoins"));
		Tap("NotNow", "SelectLina");
		Assert.Equal(10000, Coins);
		Assert.Equal("check_selected", Sprite("Lina/Check"));
		Assert.Equal("check_UnSelected", Sprite("Alex/Check"));
		Tap("SelectAlex", "SelectLina");
		Assert.Equal(10000, Coins);
		Assert.Equal("check_selected", Sprite("Lina/Check"));
		Assert.Equal("check_UnSelected", Sprite("Alex/Check"));
		Tap("SelectWola", "GetCoins");
		Assert.False(Shown("Characters"));
		Assert.Equal("store_text", Sprite("Store/TopText"));

		Tap("Home");
		Assert.Equal("Lina_head", Sprite("MainMenu/Head1"));
		Tap("Play");
		Host.Command("wait 1");
		GameObject body = Host.Find("astroboy/polySurface1", true);
		Texture[] skins = body.GetComponent<PlayerTextureChanger>().PlayerTextures;
		Assert.Contains(body.GetComponent<Renderer>().material.mainTexture, new[] { skins[2], skins[3] });

		PlayerPrefs.SetInt("TotalCoinOnGameOver", 50000);
		Tap("Pause", "Home", "Characters");
		Assert.Equal("", Text("Lina/Price"));
		Tap("SelectBoogy", "Home");
		Assert.Equal(0, Coins);
		Assert.True(Shown("BoogyAnimationPlayer"));
		Assert.False(Shown("astroboy"));
		Assert.Equal("life-indicator_color", Sprite("MainMenu/Head1"));
	}

	// Every buy button reaches billing, which answers unpaid; settled purchases add coins, remove ads, add powers.
	[Fact]
	public void InAppPurchasesPayOnlyWhenSettled()
	{
		Host.Start(1);
		Tap("Shop", "StoreTab");
		string said = Tap("BuyBagOfCoins", "BuyStackOfCoins", "BuyPileOfCoins", "BuyBucketOfCoins", "BuySpecialPowers", "RemoveAds");
		// The game's product ids as billing printed them ("billing: ID unpaid"), by their last part.
		var id = said.Split('\n').Where(l => l.EndsWith(" unpaid")).Select(l => l.Split(' ')[1]).ToDictionary(i => i.Substring(i.LastIndexOf('.') + 1));
		Assert.Equal(new[] { "bag_of_coins", "stack_of_coins", "pile_of_coins", "bucket_of_coins", "special_power", "remove_ads" }, id.Keys);
		Assert.Equal(5000, Coins);
		Assert.Equal(0, PlayerPrefs.GetInt("SpecialPowerupCount") + PlayerPrefs.GetInt("AdRemoved"));

		int coins = 5000;
		foreach ((string p, int n) in new[] { ("bag_of_coins", 25000), ("stack_of_coins", 10000), ("pile_of_coins", 50000), ("bucket_of_coins", 100000) })
		{
			IABAndroidManager.RaisePurchaseSucceeded(id[p]);
			Assert.Equal(coins += n, Coins);
		}
		Assert.Equal(coins.ToString(), Text("Store/TotalCoins"));
		IABAndroidManager.RaisePurchaseSucceeded(id["special_power"]);
		IABAndroidManager.RaisePurchaseSucceeded(id["remove_ads"]);
		Assert.Equal(7, PlayerPrefs.GetInt("SpecialPowerupCount"));
		Assert.Equal(1, PlayerPrefs.GetInt("AdRemoved"));
		Assert.DoesNotContain("ad: applovin banner shown", Tap("Home"));
		Assert.Equal(coins, Coins);
	}

	// Sound off mutes every audio source and stays off after a reload; vibration reaches the player and the
	// pause screen; reminder and notification toggle.
	[Fact]
	public void SettingsMuteVibrateAndPersist()
	{
		Host.Start(1);
		Tap("Settings", "Sound", "Vibrate", "Reminder", "Notification");
		Assert.Equal("Sound Off", Text("Sound/Sound_Label"));
		Assert.All(Engine.SceneObjects.Select(g => g.GetComponent<AudioSource>()).Where(a => a != null), a => Assert.True(a.mute));
		PlayerScript player = Host.Find("PlayerGB").GetComponent<PlayerScript>();
		Assert.True(player.Vibration);
		Assert.Equal("Vibration On", Text("Vibrate/Vibrate_Label"));
		Assert.Equal("Reminder Off", Text("Reminder/Reminder_Label"));
		Assert.Equal("Notification Off", Text("Notification/Notification_Label"));
		Tap("Reminder");
		Assert.Equal("reminder_on", Sprite("Reminder/Background"));

		Tap("Close", "Play", "Pause");
		Assert.Equal("vibration_pause_0n", Sprite("RightButtons/Vibrate/Background"));
		Assert.Equal("sound_off", Sprite("RightButtons/Sound/Background"));
		Tap("Home");
		Assert.All(Engine.SceneObjects.Select(g => g.GetComponent<AudioSource>()).Where(a => a != null), a => Assert.True(a.mute));
		player = Host.Find("PlayerGB").GetComponent<PlayerScript>();
		Assert.True(player.Vibration);
		Tap("Play", "Pause", "Vibrate");
		Assert.False(player.Vibration);
		Tap("Home", "Settings");
		Assert.Equal("Sound Off", Text("Sound/Sound_Label"));
		Assert.Equal("Vibration Off", Text("Vibrate/Vibrate_Label"));
		Tap("Sound");
		Assert.All(Engine.SceneObjects.Select(g => g.GetComponent<AudioSource>()).Where(a => a != null), a => Assert.False(a.mute));
	}

	// Share on Facebook and through the share bar, rate, more apps, and the liked state kept by the earn tab.
	[Fact]
	public void ShareRateAndMoreApps()
	{
		FB.Reset();
		Assert.Contains("ad: startapp interstitial loaded", Host.Start(1));
		string said = Tap("Share");
		Assert.Contains("facebook: feed", said);
		Assert.Contains("level test loaded", said);
		Assert.Contains("OpenURL market://details?id=", Tap("Rate"));
		Assert.Matches("OpenURL http://.*/webmoreapp/games/latestGames.php", Tap("MoreApps"));
		Assert.Contains("AndroidJava ShareContext.commomnSharing(Hello My Name)", Tap("ShareCommon"));
		Assert.Contains("AndroidJava ShareContext.whatAppSharing(Hello My Name)", Tap("ShareWhatsapp"));
		Tap("Shop", "EarnTab", "FacebookLikeOther", "Home", "Shop", "EarnTab");
		Assert.Equal("Liked", Text("FacebookLikeOther/Buy_Txt"));
		Assert.Equal("buy_btn_faded", Sprite("FacebookLikeOther/Background"));
		Assert.Equal("Like", Text("FacebookLike/Buy_Txt"));
	}
}
