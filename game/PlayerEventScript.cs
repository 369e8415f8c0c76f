/*
 * Player-mesh methods that set movement and control flags on the parent PlayerScript and make the
 * player flicker after an obstacle hit. ReduceSpeed starts the flicker: OffMeshRenderer and
 * OnMeshRenderer invoke each other, alternating a transparent texture with the skin picked by the
 * PlayerTexture pref. After 2 seconds, OnOffTime calls StopRender, which cancels both invokes,
 * restores the skin and clears hitwithObstacle. ResumeSpeed restores controls and re-enables the
 * layer collisions set in IgnoreCollisionsFalse.
 */
using UnityEngine;
using System.Collections;

public class PlayerEventScript : MonoBehaviour {

	PlayerScript player;
	GameObject PlyerMesh;
	public Texture alextransperenttexture;
	public Texture alexDefaultTexture;
	public Texture dublejumpTexture;
	PowerUpManager powerUpManagerScript;
	public Texture[] alexDefaultTextureArray;
	// Use this for initialization
	void Start () {
		
		player=transform.parent.gameObject.GetComponent<PlayerScript>();
		
		powerUpManagerScript=GameObject.Find("GameManager").GetComponent<PowerUpManager>();
		PlyerMesh=transform.FindChild("polySurface1").gameObject;
	
		IgnoreCollisionsFalse();
		
	}
	
	public void ReduceSpeed()
	{
		// Zero-delay Invoke runs later rather than inside this call, so the two methods alternate
		// over frames instead of recursing.
		Invoke("OffMeshRenderer",0f);
		StartCoroutine(OnOffTime());
		
	}
	
	public void StopPlayer()
	{
		player.PlayerMoveDirectionX=0;	
	}
	
	public void KIDGETUP()
	{
		player.PlayerMoveDirectionX=-1;	
		 player.myAnim.CrossFade("KidGetUp",.08f);
	}
	
	public void ResumeSpeed()
	{
		player.AllowControls=true;	
		player.TriggerSpeed=true;	
		IgnoreCollisionsFalse();
	}
	
	
	public void KIDGETUP2()
	{
		player.PlayerMoveDirectionX=-1;	
		player.myAnim.CrossFade("KidGetUp1",0);
	}
	
	public void OffMeshRenderer()
	{
		Invoke("OnMeshRenderer",0f);
		
		 PlyerMesh.renderer.material.mainTexture=alextransperenttexture;
	}
	
	void OnMeshRenderer()
	{
		// PlayerTexture values 0 to 4 pick the skin and double-jump textures; for example, 3 picks
		// indices 6 and 8. Any other value keeps the current textures.
		if(PlayerPrefs.GetInt("PlayerTexture")==0)
		{
			alexDefaultTexture=alexDefaultTextureArray[0];
			dublejumpTexture=alexDefaultTextureArray[3];
		}
		else if(PlayerPrefs.GetInt("PlayerTexture")==1)
		{
			alexDefaultTexture=alexDefaultTextureArray[1];
			dublejumpTexture=alexDefaultTextureArray[4];
		}
		else if(PlayerPrefs.GetInt("PlayerTexture")==2)
		{
			alexDefaultTexture=alexDefaultTextureArray[2];
			dublejumpTexture=alexDefaultTextureArray[5];
		}
		else if(PlayerPrefs.GetInt("PlayerTexture")==3)
		{
			alexDefaultTexture=alexDefaultTextureArray[6];
			dublejumpTexture=alexDefaultTextureArray[8];
		}
		else if(PlayerPrefs.GetInt("PlayerTexture")==4)
		{
			alexDefaultTexture=alexDefaultTextureArray[7];
			dublejumpTexture=alexDefaultTextureArray[9];
		}
		
		// The double-jump texture is used when either power slot holds DubleJump.
		if(powerUpManagerScript.CurrntPower!=PowerUpManager.PowerState.DubleJump && powerUpManagerScript.CurrentPower2!=PowerUpManager.PowerState.DubleJump)
			PlyerMesh.renderer.material.mainTexture=alexDefaultTexture;
		else
			PlyerMesh.renderer.material.mainTexture=dublejumpTexture;
		
		Invoke("OffMeshRenderer",0f);
	}
	
	void StopRender()
	{
		// Both invokes are cancelled because either one may be pending at this moment.
		CancelInvoke("OffMeshRenderer");
		CancelInvoke("OnMeshRenderer");
		
		if(powerUpManagerScript.CurrntPower!=PowerUpManager.PowerState.DubleJump && powerUpManagerScript.CurrentPower2!=PowerUpManager.PowerState.DubleJump)
			PlyerMesh.renderer.material.mainTexture=alexDefaultTexture;
		else
			PlyerMesh.renderer.material.mainTexture=dublejumpTexture;
		
		
		player.hitwithObstacle=false;
	}
	
	IEnumerator OnOffTime()
	{
		yield return new WaitForSeconds(2f);
		StopRender();
	}
	
	public void IgnoreCollisionsFalse()
	{
		Physics.IgnoreLayerCollision(11,26,false);
		Physics.IgnoreLayerCollision(10,11,false);
		
		Physics.IgnoreLayerCollision(11,14,false);
		Physics.IgnoreLayerCollision(11,22,false);
		Physics.IgnoreLayerCollision(11,17,false);
		Physics.IgnoreLayerCollision(11,27,false);
	}
}
