/*
 * Does the same winter-to-summer handoff as BgTextureChangerNew, for backgrounds with "unlit" and
 * "Alfa" children. Start caches the four backgrounds, found two levels up. ChangeThemeWinter arms
 * the swap and, 25 seconds later, rearms the BgTextureChangerL1 on bg's "unlit" child. That
 * completes the cycle with BgTextureChangerL1.
 */
using UnityEngine;

public class BgTextureChangerNewL1 : MonoBehaviour {
	bool ForVisible, ForInvisbl;
	GameObject bgWinter1,bgWinter2,bg,bg2;
	// Use this for initialization
	void Start () {
		// This script must sit one level below a background object. Every name looked up must
		// exist, or Start throws.
		bgWinter1=gameObject.transform.parent.parent.FindChild ("bgWinter1").gameObject;
		bgWinter2= gameObject.transform.parent.parent.FindChild("bgWinter2").gameObject;
		bg= gameObject.transform.parent.parent.FindChild("bg").gameObject;
		bg2= gameObject.transform.parent.parent.FindChild("bg2").gameObject;
	}
	void OnBecameVisible(){
		if (ForVisible) {
			ForInvisbl=true;
			ForVisible=false;
			bgWinter2.transform.FindChild("unlit").renderer.enabled=false;
			bgWinter2.transform.FindChild("Alfa").renderer.enabled=false;
			bg2.transform.FindChild("unlit").gameObject.renderer.enabled=true;
			bg2.transform.FindChild("Alfa").gameObject.renderer.enabled=true;
		}
	}

	void OnBecameInvisible(){
		if (ForInvisbl) {
			ForInvisbl=false;
			gameObject.transform.renderer.enabled = false;
			// This object and its "Alfa" sibling are hidden together, then both layers of bg are
			// shown.
			transform.parent.FindChild("Alfa").gameObject.renderer.enabled=false;
			bg.transform.FindChild("unlit").gameObject.renderer.enabled=true;
			bg.transform.FindChild("Alfa").gameObject.renderer.enabled=true;
			gameObject.transform.root.transform.FindChild ("SnowParticle").gameObject.SetActive (false);
			gameObject.transform.root.transform.FindChild ("lightParticle").gameObject.SetActive (true);
			
		}
	}
	
	public void ChangeThemeWinter(){
		ForVisible = true;
		
		Invoke("ForSummerTheme",25.0f);
		
	}
	
	public void ChangeTheme(){
		ForVisible = true;
	}
	
	void ForSummerTheme(){
		// This rearms this script's own visible swap as well as handing summer back to
		// BgTextureChangerL1.
		ForVisible=true;
		bg.transform.FindChild("unlit").gameObject.GetComponent<BgTextureChangerL1>().ChangeThemeSummer();
	}
}
