/*
 * Drives a flying obstacle's animations. On start it caches the GameManager, the player and a
 * named child model. Each frame while the game state is GameStart, it plays a one-shot attack clip
 * once the player comes within 40 units. LukaDead plays the child's slowed, non-looping death
 * clip. OnEnable clears the attack flag so a re-enabled object can attack again, and OnDisable
 * stops the child's animation.
 */
using UnityEngine;

public class FlyLukaObst : MonoBehaviour
{
		 
	public float LukaAnimspeed;
	private Transform myTransform;
	private GameObject gameManager;
	public CharAnimationState CharAnimationStateObj;
	public Texture LukaDeathTexture;
	private GameObject LukaFly;
	
	public enum CharAnimationState
	{
		none,Walk,Death,Trondo
	}
		
	
	private PowerUpManager gameManagerPower;
	
	private GameObject MyPlayer;
	private GameObject FlyLukaMesh;
	
	public  bool attackPlayed;

	public Texture DefaltTexture;
	public Texture FlyTexture;

	
	void Start ()
	{
		gameManager=GameObject.Find("GameManager");
		
		
		MyPlayer=GameObject.FindGameObjectWithTag("MyPlayer");
		
		myTransform = transform;
		
		LukaFly=myTransform.FindChild("Flying_Luka_new").gameObject;
			
		FlyLukaMesh=LukaFly.transform.FindChild("Katchy_mesh001").gameObject;
		
		gameManagerPower=GameObject.Find("GameManager").GetComponent<PowerUpManager>();
	
		LukaFly.animation["IdleFLReNew"].speed=1;
		
		LukaFly.animation["death"].wrapMode=WrapMode.Once;
		LukaFly.animation["death"].speed=.8f;

		
		
	}
	
	void Update ()
	{
		if(gameManager.GetComponent<GameState>().gameStateObj==GameState.GameStateEnum.GameStart)
		{
			if(Vector3.Distance(MyPlayer.transform.position, transform.position)<40f)
			{
				// attackPlayed keeps the clip from restarting every frame while the player stays
				// in range, and only OnEnable clears it.
				if(!attackPlayed)
				{
					LukaFly.animation["FlyLukaAttackNew"].wrapMode=WrapMode.Once;
					LukaFly.animation["FlyLukaAttackNew"].speed=1f;
					LukaFly.animation.Play("FlyLukaAttackNew");
					attackPlayed=true;
				}
			}
		
		}


	}
	
	public void LukaDead()
	{
		LukaFly.animation.Play("death");
		
	}
	
	
	
	void OnEnable()
	{
		
		// On first activation OnEnable runs before Start, so it looks up the child itself before
		// Start's animation setup has run.
		myTransform = transform;
		LukaFly=myTransform.FindChild("Flying_Luka_new").gameObject;
		
		attackPlayed=false;
		
	}

	void OnDisable()
	{
	
		LukaFly.animation.Stop();

	}
	
	
	
}
