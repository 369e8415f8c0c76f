/*
 * Holds the shared game state that other scripts poll, starting at None. It also cycles two
 * god-ray camera objects, shown for 35 seconds and hidden for 15, by having the two methods
 * schedule each other with Invoke.
 */
using UnityEngine;

public class GameState : MonoBehaviour
{
	public enum GameStateEnum
	{
		None,GameStart,GameOver,GamePause
	}
	
	public GameStateEnum gameStateObj;
	
	

	private GameObject GodRays1st;
	private GameObject Godray2Nd;

	
	void Start ()
	{
		GodRays1st=GameObject.Find("/MyCam/Main Camera/God_Rays01");
		Godray2Nd=GameObject.Find("/MyCam/Main Camera/God_Rays02");
		
		gameStateObj=GameStateEnum.None;
		GodRayVisible();
	}

	private void GodRayVisible()
	{
		GodRays1st.SetActive(true);
		Godray2Nd.SetActive(true);
		Invoke("GodRayIvisible",35f);
	}
	
	private void GodRayIvisible()
	{
		GodRays1st.SetActive(false);
		Godray2Nd.SetActive(false);
		Invoke("GodRayVisible",15f);
	}
	

}
