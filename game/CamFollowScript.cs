/*
 * Makes the camera follow the target while the game is running. While the player is grounded, it
 * smoothly tracks both x and y, with y held 6 units above the target. In the air it tracks only x.
 * On game over, it stops both god-ray and both background animations once.
 */
using UnityEngine;

public class CamFollowScript : MonoBehaviour {
	
	public Transform target;
	private float smoothTime = 0.2f;
	// Having this reference makes it slightly faster to access our transform
	private Transform thisTransform;
	
	/// <summary>
	/// SmoothDamp keeps its per-axis velocity here between frames. It must persist, or the
	/// smoothing restarts every frame.
	/// </summary>
	private Vector2 velocity;
	private Vector3 cameraPosition;
	GameObject Myplayer;
	GameObject gameManager;   
	GameState gameState;
	PlayerScript characterScript;
	bool gameover;
	public BG_anim_Script BgfirstReff,BgfirstReff2;
	public GodRayScript GodrayScriptReff,GodrayScriptReff2;
	// Use this for initialization

	void Start () {    
		Myplayer = GameObject.Find("PlayerGB");
		thisTransform = transform;
		// Depth is taken once and kept, because only x and y are damped.
		cameraPosition.z = thisTransform.position.z;
		gameManager = GameObject.Find("GameManager");
		gameState = gameManager.GetComponent<GameState>();
		characterScript=Myplayer.GetComponent<PlayerScript>();
	}
	
	void Update () {
		if (gameState.gameStateObj == GameState.GameStateEnum.GameStart)
		{
			if(characterScript.IsGrounded){	
			cameraPosition.x = Mathf.SmoothDamp (thisTransform.position.x, target.position.x, ref velocity.x, smoothTime);
			cameraPosition.y = Mathf.SmoothDamp (thisTransform.position.y, target.position.y + 6, ref velocity.y, smoothTime);
			thisTransform.position = cameraPosition;
			} else {
			cameraPosition.x = Mathf.SmoothDamp (thisTransform.position.x, target.position.x, ref velocity.x, smoothTime);
			cameraPosition.y =thisTransform.position.y;
			thisTransform.position = cameraPosition;
			}
		} else if (gameState.gameStateObj == GameState.GameStateEnum.GameOver && !gameover){
			GodrayScriptReff.StopGoodRay();
			BgfirstReff.StopBgAnim();
			GodrayScriptReff2.StopGoodRay();
			BgfirstReff2.StopBgAnim();
			gameover = true;
		}
	}
}
