/*
 * Spins the object about its up axis at 120 degrees per second, only while GameManager's GameState
 * is GameStart.
 */
using UnityEngine;

public class JamboCoinRotationWScript : MonoBehaviour {
	GameState gameManagerState;
	// Use this for initialization
	void Start () {
		gameManagerState=GameObject.Find("GameManager").GetComponent<GameState>();
	}
	
	// Update is called once per frame
	void Update () {
		if(gameManagerState.gameStateObj==GameState.GameStateEnum.GameStart)
			transform.Rotate(Vector3.up*120f*Time.deltaTime);
	}
}
