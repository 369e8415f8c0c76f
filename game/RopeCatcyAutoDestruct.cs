using UnityEngine;

public class RopeCatcyAutoDestruct : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("TutorailScene")==1) //read from tuto
		{
			// Tutorial flag of 1 removes this object, both on first start and on every later
			// enable.
			Destroy(this.gameObject);
		}
	}
	
	void OnEnable()
	{
		if(PlayerPrefs.GetInt("TutorailScene")==1) //read from tut
		{
			Destroy(this.gameObject);
		}
	}
	
	void Update () {
		
        
	}
}
