/*
 * Controls two god-ray animation clips. They start frozen at speed zero, and on every frame while
 * the game state is GameStart their speeds are set to 0.2 and 0.05.
 */
using UnityEngine;

public class GodRayScript : MonoBehaviour
{
	public float animSpeed;
	public float animSpeedSec;
	private GameObject gameManager;

	// Use this for initialization
	void Start ()
	{
		
		animSpeed=0;
		animSpeedSec=0;
		gameManager=GameObject.Find("GameManager");
		
		animation["1fstGodRayAnim"].speed=animSpeed;
		animation["2NdAnim"].speed=animSpeedSec;
		

	
	}
	
	private float CurrentTimebg1;
	private float CurrentTimebg2;
	
	// Update is called once per frame
	void Update () 
	{
		if(gameManager.GetComponent<GameState>().gameStateObj==GameState.GameStateEnum.GameStart)
		{
			animSpeed=.2f;
			animSpeedSec=.05f;
				animation["1fstGodRayAnim"].speed=animSpeed;
				animation["2NdAnim"].speed=animSpeedSec;
		}
	
			
	}
	
	/// <summary>
	/// Records both clip times and freezes them. ResumeGodRayAnim restores those times but not the
	/// speeds, which Update sets again only while the state is GameStart.
	/// </summary>
	public void StopGoodRay()
	{
		   CurrentTimebg1=animation["1fstGodRayAnim"].time;
		   CurrentTimebg2=animation["2NdAnim"].time;
			animation["1fstGodRayAnim"].speed=0;
			animation["2NdAnim"].speed=0;
	}
	
	public void ResumeGodRayAnim()
	{
		animation["1fstGodRayAnim"].time=CurrentTimebg1;
		animation["2NdAnim"].time=CurrentTimebg2;
	}
}
