using UnityEngine;

/// <summary>
/// Removes this tutorial object once the tutorial flag is 1.
/// </summary>
public class RopeGrabAudoDestuct : MonoBehaviour {
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("TutorailScene") == 1)
		{
			Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnEnable(){
		// OnEnable runs before Start on first activation and again on every reactivation, so the
		// object is removed either way.
		if(PlayerPrefs.GetInt("TutorailScene") == 1)
		{
			Destroy(gameObject);
		}
	}
}
