/*
 * Drives the Luka character. While the game is in GameStart it walks left at a fixed speed under
 * gravity through a CharacterController, and each frame it tilts to match any "plat" surface below
 * it. Start caches its children and puts the hit and death clips on animation layer 1, so they
 * override the walk. LukaDead stops the blinking and shows the death texture that matches
 * LukaEyeBlink's stored choice. LukaBackHit plays the hit clip and disables the BackLukaAbove
 * child.
 */
using UnityEngine;

public class LuckBack : MonoBehaviour {
	Transform myTransform;
	CharacterController controller;
	
	Animation lukaAnimation;
	GameObject gameManager;
	PowerUpManager gameManagerPower;
	RaycastHit hit;
	public Texture[] deathTexture;
	GameObject BackCollider;
	GameObject LukaMesh;
	
	float speed = 10f;
	float gravity = 50f;
	 Vector3 moveDirection = Vector3.zero;
	
	// Use this for initialization
	void Start () {
		BackCollider=transform.FindChild("BackLukaAbove").gameObject;
		lukaAnimation=this.gameObject.animation;
		gameManager=GameObject.Find("GameManager");
		myTransform=transform;
		LukaMesh=myTransform.FindChild("luka_mesh").gameObject;
		controller=this.GetComponent<CharacterController>();
		gameManagerPower=GameObject.Find("GameManager").GetComponent<PowerUpManager>();
		
		lukaAnimation["LukaBackHitLB"].speed=0.8f;
		lukaAnimation["LukaBackHitLB"].layer=1;
		lukaAnimation["death"].layer=1;
		lukaAnimation["death"].wrapMode=WrapMode.ClampForever;
		lukaAnimation["LukaBackHitLB"].wrapMode=WrapMode.Once;
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Physics.Raycast(transform.position,-transform.up,out hit,50f))
		{
			if(hit.collider.tag=="plat")
			{
				Quaternion newRotation = Quaternion.LookRotation(transform.forward, hit.normal);
			    // The z component is negated before easing toward it; a factor of 10*deltaTime at
			    // 60 fps covers about a sixth of the remaining angle each frame.
			    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, new Quaternion(newRotation.x, newRotation.y,-newRotation.z, newRotation.w), 10 * Time.deltaTime);
			}
		}
	    if(gameManager.GetComponent<GameState>().gameStateObj==GameState.GameStateEnum.GameStart)
		{
	
			moveDirection.x=-1*speed;	
			// Vertical speed is zeroed on the ground so gravity doesn't build up while walking.
			if(controller.isGrounded && moveDirection.x!=0)
			{
				lukaAnimation.CrossFade("walk");
				moveDirection.y=0;
			}
		
		
		
		moveDirection.y-=gravity*Time.deltaTime;
		
		// Z is pinned to a fixed depth before each move, keeping the character on one plane.
		transform.position=new Vector3(transform.position.x,transform.position.y,3.188713f);
		controller.Move(moveDirection*Time.deltaTime);
		}
	}
	
	public void LukaDead()
	{
		LukaMesh.GetComponent<LukaEyeBlink>().CencelBlinkOn();
		if(PlayerPrefs.GetInt("LukaTexture")==0)
			LukaMesh.renderer.material.mainTexture=deathTexture[0];
		else if(PlayerPrefs.GetInt("LukaTexture")==1)
			LukaMesh.renderer.material.mainTexture=deathTexture[1];
		
		lukaAnimation.Play("death");
	}
	
	public void LukaBackHit()
	{
		lukaAnimation.Play("LukaBackHitLB");
		
		BackCollider.active=false;	
		
	}
}
