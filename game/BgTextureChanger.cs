/*
 * Swaps the scene from the summer background to the winter one, using whether this renderer is in
 * view to time each step. Start arms the swap after one second. The next time this object comes
 * into view, bg2 is hidden and bgWinter2 is shown. When it then leaves view, it hides itself,
 * shows bgWinter1 and replaces the light particles with snow. Twenty-five seconds later it hands
 * over to the BgTextureChangerNew on bgWinter1, which switches back.
 */
using UnityEngine;

public class BgTextureChanger : MonoBehaviour {

	bool ForVisible, ForInvisbl,ForVisibleNext,ForInvisblNext;
	public bool ChangeThemeBool;
	void Start()
	{
		Invoke("ChangeThemeSummer",1.0f);
	}
	void OnBecameVisible(){
		// The swap runs only once per arming. Clearing ForVisible and setting ForInvisbl makes the
		// next exit from view finish the change.
		if (ForVisible) {
			ForVisible=false;
			ForInvisbl=true;
			gameObject.transform.parent.FindChild ("bg2").gameObject.renderer.enabled=false;
			gameObject.transform.parent.FindChild ("bgWinter2").gameObject.renderer.enabled=true;
					}
		}

	void OnBecameInvisible(){
		if (ForInvisbl) {
			ForInvisbl=false;
			gameObject.transform.renderer.enabled = false;
			gameObject.transform.parent.FindChild("bgWinter1").gameObject.renderer.enabled=true;
			gameObject.transform.root.transform.FindChild ("lightParticle").gameObject.SetActive (false);
			gameObject.transform.root.transform.FindChild ("SnowParticle").gameObject.SetActive (true);
			// The winter timer starts when this object leaves view, not when it is armed.
			Invoke("ChangeSecTheme",25.0f);
		}
	}
	
	public void ChangeThemeSummer(){
		ForVisible = true;
	}
	
	void ChangeSecTheme(){
		gameObject.transform.parent.FindChild("bgWinter1").gameObject.GetComponent<BgTextureChangerNew>().ChangeThemeWinter();
	}
}
