using UnityEngine;

public class ScoreManager : MonoBehaviour {
	
	public int totalCoinCollect; //after get score immiadately stored in totalcoin varibale

	public float DistanceCoverd; // distance .
	public int DefaultDisVal=1; // incremented distance by 1 .
	private string FLURRY_API_KEY = "YOUR_FLURRY_API_KEY";
	public ClickManagerHUD clickmanager;
	public MenuBackHandleScript menuscript;
	public int showMultiplyer;
	
	// Use this for initialization
	void Start () {
		// Caps the frame rate at 60 for the whole app.
		Application.targetFrameRate=60;
		// An unset multiplier reads as 0, which would zero all distance, so it starts at 1.
		if(PlayerPrefs.GetInt("ScoreMultiplyer")==0)
		{
			PlayerPrefs.SetInt("ScoreMultiplyer",1);
		}
		showMultiplyer=PlayerPrefs.GetInt("ScoreMultiplyer");
	
	}
	
	// Update is called once per frame
	void Update () {
		if(gameObject.GetComponent<GameState>().gameStateObj == GameState.GameStateEnum.GameStart && Time.timeScale!=0)
		{
			// Adds 30 units per second; at 60 fps with multiplier 1 that is 0.5 per frame.
			TotaldistanceCoverd(30*Time.deltaTime,DefaultDisVal);
			clickmanager.ShowScore(DistanceCoverd);
			clickmanager.ShowMultiplyer(showMultiplyer);
		}
		
	}
	/// <summary>
	/// Adds setval times powerset, so 5 with powerset 2 adds 10 coins.
	/// </summary>
	public void totalCoinNormal(int setval,int powerset) //setval coin is on which position(a,b,c) and powerset is on which poser we are. 
			{
		//powerset means while magnet ability mighty ability.
		totalCoinCollect += setval * powerset ;

	}
	public void TotaldistanceCoverd(float setval, int powerset)
		{
		// The stored multiplier is read on every call, so a change made mid-run applies at once,
		// while showMultiplyer keeps the value read at start.
		DistanceCoverd+= setval * powerset * PlayerPrefs.GetInt("ScoreMultiplyer");
		}

	public int GetCoins()
		{
		return this.totalCoinCollect;
		}
	
	public void SetCoins(int coins)
		{
		this.totalCoinCollect = coins;
		}
	

}
