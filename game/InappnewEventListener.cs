/*
 * Listens for Android in-app billing events and grants purchases. While enabled it subscribes to
 * every IABAndroidManager event, but only a successful purchase does anything: it credits the
 * matching product to values saved in PlayerPrefs. Coin packs add to the TotalCoinOnGameOver
 * balance and refresh the on-screen label, the power pack adds seven special powerups, and the ad
 * product sets a flag. Every success then posts to the user's Facebook feed, carrying a message
 * for the product when one exists.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class InappnewEventListener : MonoBehaviour
{
	
	
	public UILabel TotalUserCoins;
	
	private string special_powerText="Hey I have purchased a pack of 7 Special Powerups in Night Surfer";
	private string bucket_of_coinsText="Hey I have purchased Bucket Of Coins in Night Surfer";
	private string pile_of_coinsText="Hey I have purchased Pile Of Coins in Night Surfer";
	
	private string stack_of_coinsText="Hey I have purchased Stack Of Coins in Night Surfer";
	private string bag_of_coinsText="Hey I have purchased Bag Of Coins in Night Surfer";
	
	
	
	
	void OnEnable()
	{
		// The label is refreshed from the saved balance each time the listener is enabled, before
		// any purchase event arrives.
		TotalUserCoins.text=PlayerPrefs.GetInt("TotalCoinOnGameOver").ToString();
		// Listen to all impotant events
		IABAndroidManager.billingSupportedEvent += billingSupportedEvent;
		IABAndroidManager.purchaseSignatureVerifiedEvent += purchaseSignatureVerifiedEvent;
		IABAndroidManager.purchaseSucceededEvent += purchaseSucceededEvent;
		IABAndroidManager.purchaseCancelledEvent += purchaseCancelledEvent;
		IABAndroidManager.purchaseRefundedEvent += purchaseRefundedEvent;
		IABAndroidManager.purchaseFailedEvent += purchaseFailedEvent;
		IABAndroidManager.transactionsRestoredEvent += transactionsRestoredEvent;
		IABAndroidManager.transactionRestoreFailedEvent += transactionRestoreFailedEvent;
	}
	
	
	/// <summary>
	/// Every handler added in OnEnable is removed here, so a disabled listener is no longer called
	/// by the static events and enabling it again does not add duplicates.
	/// </summary>
	void OnDisable()
	{
		// Remove all event handlers
		IABAndroidManager.billingSupportedEvent -= billingSupportedEvent;
		IABAndroidManager.purchaseSignatureVerifiedEvent -= purchaseSignatureVerifiedEvent;
		IABAndroidManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		IABAndroidManager.purchaseCancelledEvent -= purchaseCancelledEvent;
		IABAndroidManager.purchaseRefundedEvent -= purchaseRefundedEvent;
		IABAndroidManager.purchaseFailedEvent -= purchaseFailedEvent;
		IABAndroidManager.transactionsRestoredEvent -= transactionsRestoredEvent;
		IABAndroidManager.transactionRestoreFailedEvent -= transactionRestoreFailedEvent;
	}
	
	
	void billingSupportedEvent( bool isSupported )
	{
	}
	

	void purchaseSignatureVerifiedEvent( string signedData, string signature )
	{
	}
	
		 /// <summary>
		 /// This is the only handler with an effect, since the others are empty. Cancel, refund,
		 /// failure and restore events change no saved value.
		 /// </summary>
		 void purchaseSucceededEvent( string productId )
	{
		
		AddCoinsToTheGameWallet(productId);
		

	}
	

	void purchaseCancelledEvent( string productId )
	{
	}
	
	
	void purchaseRefundedEvent( string productId )
	{
	}
	
	
	void purchaseFailedEvent( string productId )
	{
	}
	
	
	void transactionsRestoredEvent()
	{
	}
	
	
	void transactionRestoreFailedEvent( string error )
	{
	}
	
	
	/// <summary>
	/// Matches the product id exactly against six known ids. An unknown id changes no saved value
	/// and leaves the dictionary empty.
	/// </summary>
	void AddCoinsToTheGameWallet(string productid)
	{
		Dictionary<string,string> dict=new Dictionary<string,string>();
		if(productid=="com.velnono.nightsurfer.special_power")
		{
			int SpecialPowerupCount=PlayerPrefs.GetInt("SpecialPowerupCount")+7;
			PlayerPrefs.SetInt("SpecialPowerupCount",SpecialPowerupCount);
			dict.Add("message",special_powerText);
			
		}
		else if(productid=="com.velnono.nightsurfer.bucket_of_coins")
		{
			// Pack sizes are bucket 100000, pile 50000, bag 25000 and stack 10000. For example, a
			// saved balance of 1200 becomes 101200 after a bucket.
			int TotalCoinOnGameOver=PlayerPrefs.GetInt("TotalCoinOnGameOver")+100000;
			PlayerPrefs.SetInt("TotalCoinOnGameOver",TotalCoinOnGameOver);
			TotalUserCoins.text=TotalCoinOnGameOver.ToString();
			dict.Add("message",bucket_of_coinsText);
			
		}
		else if(productid=="com.velnono.nightsurfer.pile_of_coins")
		{
			int TotalCoinOnGameOver=PlayerPrefs.GetInt("TotalCoinOnGameOver")+50000;
			PlayerPrefs.SetInt("TotalCoinOnGameOver",TotalCoinOnGameOver);
			TotalUserCoins.text=TotalCoinOnGameOver.ToString();
			dict.Add("message",pile_of_coinsText);
			
		}
		else if(productid=="com.velnono.nightsurfer.stack_of_coins")
		{
			int TotalCoinOnGameOver=PlayerPrefs.GetInt("TotalCoinOnGameOver")+10000;
			PlayerPrefs.SetInt("TotalCoinOnGameOver",TotalCoinOnGameOver);
			TotalUserCoins.text=TotalCoinOnGameOver.ToString();
			dict.Add("message",stack_of_coinsText);
			
		}
		else if(productid=="com.velnono.nightsurfer.bag_of_coins")
		{
			int TotalCoinOnGameOver=PlayerPrefs.GetInt("TotalCoinOnGameOver")+25000;
			PlayerPrefs.SetInt("TotalCoinOnGameOver",TotalCoinOnGameOver);
			TotalUserCoins.text=TotalCoinOnGameOver.ToString();
			dict.Add("message",bag_of_coinsText);
			
		}
		else if(productid=="com.velnono.nightsurfer.remove_ads")
		{
			// Remove-ads only sets AdRemoved to 1, which the leaderboard screen checks at start,
			// and adds no message.
			PlayerPrefs.SetInt("AdRemoved",1);
		}
	

		// The feed post runs for every id that reaches here, including remove_ads and unknown ids,
		// in which case dict carries no message entry.
		FB.API("me/feed",Facebook.HttpMethod.POST,PostCallBack,dict);
		

	}
	
	
		/// <summary>
		/// The post result is ignored, so a failed feed post does not touch the grant already
		/// saved.
		/// </summary>
		private void PostCallBack(FBResult result)
		{
		}
	
	

	
}
