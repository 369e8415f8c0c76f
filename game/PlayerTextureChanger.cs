/*
 * Makes the player blink by swapping the renderer's main texture between an open-eye and a
 * closed-eye texture, picked by the saved "PlayerTexture" preference. Start and OnEnable find the
 * root PlayerScript and start the loop, OnDisable and CencelBlinkOn stop it, and EyeBlinkOn
 * restarts it.
 */
using UnityEngine;
using System.Collections;

public class PlayerTextureChanger : MonoBehaviour {
	PlayerScript PlayerScriptReff;
	/// <summary>
	/// Preference n uses textures 2n (open) and 2n+1 (closed); for example, preference 3 uses 6 and
	/// 7.
	/// </summary>
	public Texture[] PlayerTextures = new Texture[10];
	// Use this for initialization
	void Start () {
		PlayerScriptReff = this.gameObject.transform.root.GetComponent<PlayerScript>();
		PlayerEyeBlink ();
	}
	public void EyeBlinkOn() {
		PlayerEyeBlink();
	}
	public void CencelBlinkOn() {
				StopAllCoroutines ();
	}
	void PlayerEyeBlink() {
		// Start and OnEnable both call this on the first activation; one blink loop runs.
		StopAllCoroutines ();
		// A value outside 0 to 4 starts no loop.
		switch (PlayerPrefs.GetInt ("PlayerTexture")) {
		case 0:
			if(gameObject.active)
			StartCoroutine (PlayerAllTextures (0, 1));
			break;
		case 1:
			if(gameObject.active)
			StartCoroutine (PlayerAllTextures (2, 3));
			break;
		case 2:
			if(gameObject.active)
			StartCoroutine (PlayerAllTextures (4, 5));
			break;
		case 3:
			if(gameObject.active)
			StartCoroutine (PlayerAllTextures (6, 7));
			break;
		case 4:
			if(gameObject.active)
			StartCoroutine (PlayerAllTextures (8, 9));
						break;
				}
	}
	void OnEnable() {
		PlayerScriptReff = this.gameObject.transform.root.GetComponent<PlayerScript>();
		PlayerEyeBlink ();
	}
	IEnumerator PlayerAllTextures(int eyeOpen, int eyeClose) {
		while (true) {
						// The check runs once per cycle, so a blink already under way finishes
						// first. Once the loop ends, only EyeBlinkOn or re-enabling starts it
						// again.
						if (!PlayerScriptReff.activateBoost && !PlayerScriptReff.AllowDubleJump) {
								this.gameObject.renderer.material.mainTexture = PlayerTextures [eyeOpen];
								yield return new WaitForSeconds (0.2f);
								this.gameObject.renderer.material.mainTexture = PlayerTextures [eyeClose];
								yield return new WaitForSeconds (1f);
								this.gameObject.renderer.material.mainTexture = PlayerTextures [eyeOpen];
						} else {
								yield break;
						}
				}
	}
	void OnDisable() {
		StopAllCoroutines ();
	}
}
