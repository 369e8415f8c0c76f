/*
 * Each time this object is enabled, it refreshes three skip-submission rows. Every label shows the
 * next mission number. A row is shown unless its saved submission flag reads Completed, and the
 * grid on this object is flagged to lay its rows out again.
 */
using System;
using UnityEngine;

public class CheckSubMissionButtonScript : MonoBehaviour {
	
	public GameObject SkipMissionFirst;
	public GameObject SkipMissionSecond;
	public GameObject SkipMissionThird;
	
	public UILabel FirstSkipMissionLabel;
	public UILabel SecondSkipMissionLabel;
	public UILabel ThirdSkipMissionLabel;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnEnable()
	{
		// The number shown is the saved Mission18 value plus one; a missing key reads as 0, so a
		// fresh save shows 1.
		FirstSkipMissionLabel.text = "Skip Submission 1 of Mission "+(PlayerPrefs.GetInt("Mission18") + 1);
		SecondSkipMissionLabel.text = "Skip Submission 2 of Mission "+(PlayerPrefs.GetInt("Mission18") + 1);
		ThirdSkipMissionLabel.text = "Skip Submission 3 of Mission "+(PlayerPrefs.GetInt("Mission18") + 1);
		
		gameObject.GetComponent<UIGrid>().repositionNow = true;
		
		// A missing key does not match Completed, so its row stays visible. Each row is set both
		// ways, so re-enabling restores the saved state.
		if((PlayerPrefs.GetString("FirstSubmission")).Equals("Completed"))
		{
			SkipMissionFirst.SetActive(false);
		}else{
			SkipMissionFirst.SetActive(true);
		}
		if((PlayerPrefs.GetString("SecondSubmission")).Equals("Completed"))
		{
			SkipMissionSecond.SetActive(false);
		}else{
			SkipMissionSecond.SetActive(true);
		}
		
		if((PlayerPrefs.GetString("ThirdSubmission")).Equals("Completed"))
		{
			SkipMissionThird.SetActive(false);
		}else{
			SkipMissionThird.SetActive(true);
		}

	}
}
