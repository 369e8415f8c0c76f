/*
 * On the first run of a new calendar day, picks a random challenge from dailyChalangeText and
 * resets the stored progress values. On every run, it exposes the stored challenge as checkArray.
 */
using UnityEngine;
using System;
public class ManageDailyMissions : MonoBehaviour {
	public string[] dailyChalangeText;
	public char[] checkArray;
	public string DailyStrObtain;

	void Awake() 
	{
		DateTime currerntDate=System.DateTime.Now;
		// Dates are compared in string form, so any change in the date's text counts as a new day.
		string today=currerntDate.Date.ToString();
		if(PlayerPrefs.GetString("date")!=today)
	 	{
			DailyStrObtain=dailyChalangeText[UnityEngine.Random.Range(0,dailyChalangeText.Length)];
			PlayerPrefs.SetString("ChalangeString", DailyStrObtain);
			PlayerPrefs.SetInt("IndexVal",0);
	
			PlayerPrefs.SetString("date",today);
			
			PlayerPrefs.SetInt("DailyChallangeCompletValue",0);
	 	}
		// Runs on every Awake, so later runs on the same day reuse the saved challenge.
		DailyChalangeCharArray(PlayerPrefs.GetString("ChalangeString"));
	}
	
	public void  DailyChalangeCharArray(string str)
	{
		checkArray=str.ToCharArray();
	}
	
}
