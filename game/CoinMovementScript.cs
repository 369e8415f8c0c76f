/*
 * Spins a coin and pulls it toward the player while a magnet power is active, and picks its
 * texture according to the jumbo state. Movement only happens in GameStart. Texture handling runs
 * in every state. OnEnable clears the flags, so a reused coin starts fresh.
 */
using UnityEngine;

public class CoinMovementScript : MonoBehaviour {

	private float StartX;
	GameObject MyPlayer;
	PowerUpManager PowerUpManagerScript;
	GameState gameManagerState;
	bool moveCoin;
	bool coinMoved;
	bool textureChanged;
	void Start () {
		StartX = transform.position.x;
		PowerUpManagerScript = GameObject.Find("GameManager").GetComponent<PowerUpManager>();
		gameManagerState = GameObject.Find("GameManager").GetComponent<GameState>();
		MyPlayer=GameObject.Find ("PlayerGB");
	}
	
	void FixedUpdate () {
		if (gameManagerState.gameStateObj == GameState.GameStateEnum.GameStart)
		{
			transform.Rotate (Vector3.up * 80 * Time.deltaTime, Space.World);
		// The magnet in the first power slot only pulls coins that have touched the CoinDetector
		// trigger. The magnet in the second slot pulls every coin. The target is 10 units above
		// the player, at 70 units per second.
		if ((PowerUpManagerScript.CurrntPower == PowerUpManager.PowerState.magnet && moveCoin)||PowerUpManagerScript.CurrentPower2== PowerUpManager.PowerState.magnet) {
			transform.position = Vector3.MoveTowards (transform.position, new Vector3(MyPlayer.transform.position.x,MyPlayer.transform.position.y+10,MyPlayer.transform.position.z),70 * Time.deltaTime);			
			coinMoved=true;
		} 

		// Once a coin has been pulled, it keeps homing toward 3 units above the player even after
		// the magnet ends. In a frame where both moves run, it covers up to twice the
		// 70-units-per-second step.
		if(coinMoved){		
			transform.position = Vector3.MoveTowards(transform.position, new Vector3(MyPlayer.transform.position.x,MyPlayer.transform.position.y+3,MyPlayer.transform.position.z),70 * Time.deltaTime);
		}
		}
		//jumbo on
		if(PowerUpManagerScript.jumboActivated && !textureChanged){
			// Random.Range with integers excludes the upper bound, so this picks index 0, 1 or 2.
			// It is chosen once per enable, and CoinTexture needs three entries.
			gameObject.renderer.material.mainTexture=PowerUpManagerScript.CoinTexture[Random.Range (0,3)];
			textureChanged=true;
		} else if(!PowerUpManagerScript.jumboActivated){
			// While jumbo is off, texture [1] is reapplied every step.
			gameObject.renderer.material.mainTexture=PowerUpManagerScript.CoinTexture[1];
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.collider.tag.Equals("CoinDetector"))
		{
			moveCoin = true;			
		}
	}
	void OnEnable()
	{
		moveCoin = false;
		coinMoved = false;
		textureChanged=false;
	}

}
