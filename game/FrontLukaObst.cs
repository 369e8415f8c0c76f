/*
 * Moves a ground obstacle forward along x with a CharacterController while the game state is
 * GameStart. It tilts the obstacle to match platforms beneath it and plays walk, hit and death
 * clips on a child model. LukaDead stops the eye blink, swaps in one of two death textures chosen
 * by a saved preference, then plays death. LukaFrontHit plays the hit clip and disables the
 * child's front collider cube.
 */
using UnityEngine;

public class FrontLukaObst : MonoBehaviour
{
	
	private Transform myTransform;
	private CharacterController controller;
	private Animation lukaAnimation;
	float speed = 10f;
	float gravity = 50f;
	private Vector3 moveDirection = Vector3.zero;
	private  GameObject gameManager;
	private PowerUpManager gameManagerPower;
	private RaycastHit hit;
	private GameObject frontCollider;
	
	private GameObject LukaMesh;
	public Texture[] deathTexture;
	
	
	void Start ()
	{
		frontCollider=transform.FindChild("Luka_anim").transform.FindChild("Cube").gameObject;
		lukaAnimation=transform.FindChild("Luka_anim").animation;
		gameManager=GameObject.Find("GameManager");
		myTransform = transform;
		controller =GetComponent<CharacterController>();
		gameManagerPower=GameObject.Find("GameManager").GetComponent<PowerUpManager>();
		
		lukaAnimation["LukaHit"].speed=.8f;
		// Putting hit and death on layer 1 lets them override the layer-0 walk crossfade that
		// Update keeps issuing.
		lukaAnimation["LukaHit"].layer=1;
		lukaAnimation["death"].layer=1;
		lukaAnimation["LukaHit"].wrapMode=WrapMode.Once;
		
		LukaMesh=myTransform.FindChild("Luka_anim").FindChild("luka_mesh").gameObject;
		
		
	}
	
	void Update ()
	{
		
		
		// Casts 50 units straight down, and only ground tagged plat drives the tilt.
		if(Physics.Raycast(transform.position,- transform.up, out hit, 50f)&& hit.collider.tag=="plat")
		{	
			Quaternion rot = Quaternion.LookRotation(transform.forward, hit.normal);
			// Eases toward the surface-aligned rotation by 10 times deltaTime per frame, with the
			// target's z component negated.
			myTransform.rotation =Quaternion.Slerp(myTransform.rotation,new Quaternion(rot.x,rot.y,-rot.z,rot.w), 10 * Time.deltaTime);
		}
	
		
		
		if(gameManager.GetComponent<GameState>().gameStateObj==GameState.GameStateEnum.GameStart)
		{
		moveDirection.x = 1*speed;
		
		
		if (controller.isGrounded&& moveDirection.x!=0)
		{
		
				lukaAnimation.CrossFade("walk");
				// Grounded frames reset vertical speed before gravity subtracts 50 times
				// deltaTime. At 60 fps y starts each grounded frame near -0.83, which keeps the
				// controller pressed onto the ground.
				moveDirection.y = 0;
			
		}
		
		
		
		moveDirection.y -= gravity * Time.deltaTime;
		// Z is pinned every frame, so the obstacle stays at one fixed depth whatever the move or
		// tilt does.
		transform.position = new Vector3(transform.position.x,transform.position.y,3.188713f);
		controller.Move(moveDirection * Time.deltaTime);
		}
		
	}
	
	public void LukaDead()
	{
		
		
		LukaMesh.GetComponent<LukaEyeBlink>().CencelBlinkOn();
		// Saved values other than 0 or 1 leave the current texture in place.
		if(PlayerPrefs.GetInt("LukaTexture")==0)
		{
			LukaMesh.renderer.material.mainTexture=deathTexture[0];
		}
		else
			if(PlayerPrefs.GetInt("LukaTexture")==1)
			{
				LukaMesh.renderer.material.mainTexture=deathTexture[1];			
			}
		
		lukaAnimation.Play("death");
		
	} 
	
	public void LukaFrontHit()
	{
		lukaAnimation.Play("LukaHit");
		frontCollider.active=false;
		
	}

}
