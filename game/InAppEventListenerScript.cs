/*
 * Subscribes eight handlers to the static billing events of IABAndroidManager when enabled and
 * removes the same eight when disabled. Each enable therefore adds exactly one subscription per
 * event, and a disabled component receives none. The handler bodies are empty, so support checks,
 * purchases, refunds and restores reach this component without changing any state.
 */
using UnityEngine;

public class InAppEventListenerScript : MonoBehaviour
{

	void OnEnable()
	{
		// Listen to all possible events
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
	/// Each -= matches a += in OnEnable. A static event left holding these handlers would keep a
	/// reference to the component after it is disabled.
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
	
	
	void purchaseSucceededEvent( string productId )
	{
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
	
}
