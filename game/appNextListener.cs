/*
 * Five handlers, one per ad or popup event, each write their own event name to the NGUI debug log
 * and do nothing else.
 */
using UnityEngine;

public class appNextListener : MonoBehaviour {

	void didFailToLoadAdEvent()
	{
		NGUIDebug.Log ("didFailToLoadAdEvent");
	}
	
	void didPopupOpenedEvent()
	{
		NGUIDebug.Log ("didPopupOpenedEvent");
	}
	
	void didPopupClosedEvent()
	{
		NGUIDebug.Log ("didPopupClosedEvent");
	}
	
	void didPopupClickedEvent()
	{
		NGUIDebug.Log ("didPopupClickedEvent");
	}
	
	void didAdLoadedEvent()
	{
		NGUIDebug.Log ("didAdLoadedEvent");
	}
	
}
