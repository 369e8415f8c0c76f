/*
 * On each enable, picks one of two Luka textures at random, stores the choice in the LukaTexture
 * pref, and starts blinking with the matching pair from lukaBlink. LuckBack reads that pref and
 * calls CencelBlinkOn.
 */
using UnityEngine;
using System.Collections;

public class LukaEyeBlink : MonoBehaviour {
	public Texture[] lukaBlink;
	void Start () {
	
	}
	
	void PlayerEyeBlink()
	{
		if(PlayerPrefs.GetInt("LukaTexture")==0)
			StartCoroutine(PlayerAllTextures(0,1));
		else if(PlayerPrefs.GetInt("LukaTexture")==1)
			StartCoroutine(PlayerAllTextures(2,3));
	}
	
	IEnumerator PlayerAllTextures(int eyeOpen,int eyeClose)
	{
		// Each cycle shows eyeOpen for 0.2 s, then eyeClose for 1 s, then eyeOpen again; the loop
		// ends once the object is inactive.
		while(true)
		{
		  if(gameObject.active)
			{
				gameObject.renderer.material.mainTexture=lukaBlink[eyeOpen];
		
				yield return new WaitForSeconds(0.2f);
				gameObject.renderer.material.mainTexture=lukaBlink[eyeClose];
		
				yield return new WaitForSeconds(1f);
				gameObject.renderer.material.mainTexture=lukaBlink[eyeOpen];
			}else
			yield break;
			
		}
	}
	
 void OnEnable()
 {
	if(UnityEngine.Random.Range(0,2)==0)
		PlayerPrefs.SetInt("LukaTexture",0);
	else
		PlayerPrefs.SetInt("LukaTexture",1);
	PlayerEyeBlink();

 }
	public void CencelBlinkOn()
	{
		StopAllCoroutines();
	}
 
	void OnDisable() 
	{
 		StopAllCoroutines();
	}
}
