/*
 * Loops a blink on this object's material: the open texture shows for 0.2 s and the closed one for
 * 1 s, then the open one returns. The coroutine then starts a fresh copy of itself, so the blink
 * repeats until CencelBlinkOn or OnDisable calls StopAllCoroutines.
 */
using UnityEngine;
using System.Collections;

public class EyeBlinkScript : MonoBehaviour {

	public Texture[] PlayerTextures = new Texture[6];

	// Use this for initialization
	void Start () {

		PlayerEyeBlink();

		
	}

	public void EyeBlinkOn(){
		PlayerEyeBlink();
	}

	public void CencelBlinkOn(){
		StopAllCoroutines();
	}

	void PlayerEyeBlink(){
		StartCoroutine(PlayerAllTextures(0,1));		
	}

	void OnEnable(){

		PlayerEyeBlink();

	}

	IEnumerator PlayerAllTextures(int eyeOpen,int eyeClose){

		this.gameObject.renderer.material.mainTexture = PlayerTextures[eyeOpen];
		yield return new WaitForSeconds(0.2f);
		this.gameObject.renderer.material.mainTexture = PlayerTextures[eyeClose];
		yield return new WaitForSeconds(1.0f);
		this.gameObject.renderer.material.mainTexture = PlayerTextures[eyeOpen];
			
		PlayerEyeBlink();

	}

	void OnDisable(){

		StopAllCoroutines();

	}


}
