// Stand-in for the ad and analytics plug-ins (AppLovin, StartApp, Flurry): nothing is shown or sent; each call prints one line.
using UnityEngine;

public static class AppLovin
{
	public static void ShowAd (float x, float y) { Engine.Print("ad: applovin banner shown"); }
	public static void HideAd () { Engine.Print("ad: applovin banner hidden"); }
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void loadAd () { Engine.Print("ad: startapp interstitial loaded"); }
		public static void showAd (bool flag = false) { Engine.Print("ad: startapp interstitial shown"); }
	}
}

public class NerdFlurry
{
	public void StartSession (string apiKey) { Engine.Print("flurry: session started"); }
	public void LogEvent (string name, bool timed = false) { Engine.Print("flurry: " + name); }
	public void EndTimedEvent (string name) { Engine.Print("flurry: " + name + " ended"); }
	public void EndSession () { Engine.Print("flurry: session ended"); }
}
