/*
 * Reverses the winter swap and loops back to summer. ChangeThemeWinter arms it. The next time this
 * object comes into view, bgWinter2 is hidden and bg2 is shown. When it then leaves view, it hides
 * itself, shows bg and replaces the snow with light particles. Thirty seconds after arming, it
 * rearms the BgTextureChanger on bg, so the two scripts alternate.
 */
using UnityEngine;

public class BgTextureChangerNew : MonoBehaviour {
	bool ForVisible, ForInvisbl;
	void OnBecameVisible(){
		if (ForVisible) {
			ForInvisbl=true;
			ForVisible=false;
			gameObject.transform.parent.FindChild ("bgWinter2").gameObject.renderer.enabled=false;
			gameObject.transform.parent.FindChild ("bg2").gameObject.renderer.enabled=true;
		}
	}

	void OnBecameInvisible(){
		if (ForInvisbl) {
			ForInvisbl=false;
			gameObject.transform.renderer.enabled = false;
			gameObject.transform.parent.FindChild("bg").gameObject.renderer.enabled=true;
			
			gameObject.transform.root.transform.FindChild ("SnowParticle").gameObject.SetActive (false);
			gameObject.transform.root.transform.FindChild ("lightParticle").gameObject.SetActive (true);
			
		}
	}
	
	public void ChangeThemeWinter(){
		ForVisible = true;

		// The return timer runs from arming, not from the visible swap. ChangeTheme arms the swap
		// without scheduling this return.
		Invoke("ForSummerTheme",30.0f);
		
	}
	
	public void ChangeTheme(){
		ForVisible = true;
	}

	void ForSummerTheme(){
		gameObject.transform.parent.FindChild("bg").gameObject.GetComponent<BgTextureChanger>().ChangeThemeSummer();
	}
}
