using UnityEngine;

public class RayRotationScript : MonoBehaviour {
	private GameState gameManagerState;
	
	// Use this for initialization
	void Start () {
		gameManagerState = GameObject.Find("GameManager").GetComponent<GameState>();
	
	}
	
	// Update is called once per frame
	void Update () {
		if (gameManagerState.gameStateObj == GameState.GameStateEnum.GameStart) {
			// Rotates 120 degrees per second around the view axis, scaled by frame time, and only
			// while the game is running.
			transform.Rotate (Vector3.forward * 120 * Time.deltaTime);
		}
	}
}
