/*
 * Credits coins bought through Android in-app billing to the coin total kept in PlayerPrefs, and
 * shows that total in a UI label. OnEnable loads the saved total into TotalUserCoins and
 * subscribes the handlers to IABAndroidManager's static events. OnDisable removes the same
 * handlers. Only a successful purchase does any work: purchaseSucceededEvent passes the product id
 * to AddCoinsToTheGameWallet, which adds that product's amount to the stored total and refreshes
 * the label.
 */
using UnityEngine;
using System.Collections.Generic;

public class InAppListenerScript : MonoBehaviour {
	public UILabel TotalUserCoins;
	public UILabel TotalSpecialPowerupForBuy;
	
	/// <summary>
	/// Per-product message strings, which AddCoinsToTheGameWallet copies into its local post
	/// dictionary.
	/// </summary>
	string special_powerText=string.Empty;
	string bucket_of_coinsText=string.Empty;
	string pile_of_coinsText=string.Empty;
	string stack_of_coinsText=string.Empty;
	string bag_of_coinsText=string.Empty;
	
	
	void OnEnable()
	{
		// Loaded before subscribing so the label shows the saved total even if no purchase
		// arrives; a missing key reads as 0.
		TotalUserCoins.text=PlayerPrefs.GetInt("TotalCoinOnGameOver").ToString();
	// Each += here is paired with a -= in OnDisable; these events are static, so a handler left
	// attached would keep calling into this component after it is disabled.
	IABAndroidManager.billingSupportedEvent += billingSupportedEvent;
	 IABAndroidManager.purchaseSignatureVerifiedEvent += purchaseSignatureVerifiedEvent;
		IABAndroidManager.purchaseSucceededEvent += purchaseSucceededEvent;
		IABAndroidManager.purchaseCancelledEvent += purchaseCancelledEvent;
		IABAndroidManager.purchaseRefundedEvent += purchaseRefundedEvent;
		IABAndroidManager.purchaseFailedEvent += purchaseFailedEvent;
		IABAndroidManager.transactionsRestoredEvent += transactionsRestoredEvent;
		IABAndroidManager.transactionRestoreFailedEvent += transactionRestoreFailedEvent;
	}
	
	
	void OnDisable()
	{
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
	///////////////These are the method i using to add coints on Game Over Screen/////////////////

	
	
		void AddCoinsToTheGameWallet(string productid)
	{
		
		// Product ids must match exactly, and an unknown id falls through every branch and changes
		// nothing. A coin pack reads the total, adds its amount, saves it and updates the label;
		// for example, a saved 2500 plus "pile_of_coins1" becomes 52500. The special_power1 branch
		// only records a message and leaves the coin total as it is.
		Dictionary<string, string> post = new Dictionary<string, string>();
		
		if(productid=="special_power1")
		{
			post.Add( "message", special_powerText );
		}
		else if(productid=="bucket_of_coins1")
		{
			int coins=PlayerPrefs.GetInt("TotalCoinOnGameOver")+100000;
			PlayerPrefs.SetInt("TotalCoinOnGameOver",coins);
			TotalUserCoins.text=coins.ToString();
			post.Add( "message", bucket_of_coinsText );
		}
		else if(productid=="pile_of_coins1")
		{
			int coins=PlayerPrefs.GetInt("TotalCoinOnGameOver")+50000;
			PlayerPrefs.SetInt("TotalCoinOnGameOver",coins);
			TotalUserCoins.text=coins.ToString();
			post.Add( "message", pile_of_coinsText );
		}
		else if(productid=="stack_of_coins1")
		{
			int coins=PlayerPrefs.GetInt("TotalCoinOnGameOver")+10000;
			PlayerPrefs.SetInt("TotalCoinOnGameOver",coins);
			TotalUserCoins.text=coins.ToString();
			post.Add( "message", stack_of_coinsText );
		}
		else if(productid=="bag_of_coins1")
		{
			int coins=PlayerPrefs.GetInt("TotalCoinOnGameOver")+25000;
			PlayerPrefs.SetInt("TotalCoinOnGameOver",coins);
			TotalUserCoins.text=coins.ToString();
			post.Add( "message", bag_of_coinsText );
		}
	}
	
	
	void PostCallBack( string response)
	{
	} 
	
	
	
}
