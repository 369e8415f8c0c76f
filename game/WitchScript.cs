/*
 * Moves a chasing claw along x as PlayerScript.life changes, and plays its animations. Start
 * clears four PlayerPrefs hit flags, then Update checks life every frame. The flags make each move
 * run once per life value instead of every frame. At life 2 a coroutine alternates two chase clips
 * every 2 seconds until life 3 or a return to 0 stops it.
 */
using UnityEngine;
using System.Collections;

public class WitchScript : MonoBehaviour {
	private PlayerScript playerScriptReff;
	private GameObject myPlayerGo;
	private Animation witchAnim;
	public GameObject[] playerWitchHandClone;
	
	void Start()
	{
		myPlayerGo=GameObject.Find("PlayerGB");
		playerScriptReff=myPlayerGo.GetComponent<PlayerScript>();
		PlayerPrefs.SetInt("FirstHit",0);
		PlayerPrefs.SetInt("SecHit",0);
		PlayerPrefs.SetInt("ThirdHit",0);
		PlayerPrefs.SetInt("RopeHit",0);
		witchAnim=transform.FindChild("Claw_anim_v3").GetComponent<Animation>();
		witchAnim.Play("CalwChaseSec");
	}
	
	void Update()
	{
		CheckLifeOfPlayer();
	}
	
	void CheckLifeOfPlayer()
	{
		switch(playerScriptReff.life)
		{
		// Life 0 undoes earlier approaches: after only a first hit it moves back 21, and after a
		// second hit it moves back 29 (21 plus 8) and clears both flags.
		case 0:
			if(PlayerPrefs.GetInt("FirstHit")==1 && PlayerPrefs.GetInt("SecHit")==0)
			{
				transform.position=new Vector3(transform.position.x+21,transform.position.y,transform.position.z);
				PlayerPrefs.SetInt("FirstHit",0);
			}
			
			if(PlayerPrefs.GetInt("SecHit")==1)
			{
				transform.position=new Vector3(transform.position.x+29,transform.position.y,transform.position.z);
				StopCoroutine("WitchChaseAnimRandom");
				PlayerPrefs.SetInt("SecHit",0);
				PlayerPrefs.SetInt("FirstHit",0);
			}
			break;
		case 1:
			if(PlayerPrefs.GetInt("FirstHit")==0)
			{
				transform.position=new Vector3(transform.position.x-21,transform.position.y,transform.position.z);
				PlayerPrefs.SetInt("FirstHit",1);
			}
			break;
		case 2:
			if(PlayerPrefs.GetInt("SecHit")==0)
			{
				transform.position=new Vector3(transform.position.x-8,transform.position.y,transform.position.z);
				StartCoroutine("WitchChaseAnimRandom");
				PlayerPrefs.SetInt("SecHit",1);
			}
			break;
		case 3:
			if(PlayerPrefs.GetInt("ThirdHit")==0)
			{	StopCoroutine("WitchChaseAnimRandom");
				witchAnim.Play("CalwGrab");
				PlayerPrefs.SetInt("ThirdHit",1);
			}
			break;
		case 4:
			if(PlayerPrefs.GetInt("RopeHit")==0)
			{
				transform.position=new Vector3(transform.position.x-8,transform.position.y,transform.position.z);
				witchAnim.Play("CalwGrab");
				PlayerPrefs.SetInt("RopeHit",1);
			}
			break;
		}
	}
	
	/// <summary>
	/// It restarts itself by name instead of looping, so a StopCoroutine call with that name can
	/// end the chain.
	/// </summary>
	IEnumerator WitchChaseAnimRandom()
	{
		yield return new WaitForSeconds(2f);
		witchAnim.Play("CalwChaseSec");
		yield return new WaitForSeconds(2f);
		witchAnim.Play("CalwChaseFirst");
		StartCoroutine("WitchChaseAnimRandom");
	}
	
	/// <summary>
	/// Hides the player and shows the hand clone that matches PlayerTexture: 3 uses index 1, 4 uses
	/// index 2, and any other value uses index 0.
	/// </summary>
	public void PlayPlayerDeathAnim()
	{
		myPlayerGo.SetActiveRecursively(false);
		if(PlayerPrefs.GetInt("PlayerTexture")==3)
		{
			playerWitchHandClone[1].SetActiveRecursively(true);
		}
		else if(PlayerPrefs.GetInt("PlayerTexture")==4)
		{
			playerWitchHandClone[2].SetActiveRecursively(true);
		}
		else
		{
			playerWitchHandClone[0].SetActiveRecursively(true);
		}
	}
}
