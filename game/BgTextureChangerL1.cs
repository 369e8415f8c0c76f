/*
 * Does the same summer-to-winter handoff as BgTextureChanger, but for a layout where each
 * background has "unlit" and "Alfa" children. Those children are toggled, not the backgrounds
 * themselves. The first arming comes 25 seconds after Start. Thirty-five seconds after this object
 * leaves view, control passes to the BgTextureChangerNewL1 on bgWinter1's "unlit" child.
 */
using UnityEngine;

public class BgTextureChangerL1 : MonoBehaviour {

	bool ForVisible, ForInvisbl,ForVisibleNext,ForInvisblNext;
	public bool ChangeThemeBool;
	GameObject bgWinter1,bgWinter2,bg2;

	void Start()
	{
		Invoke("ChangeThemeSummer",25.0f);
		// The lookups go up two levels, so this script must sit one level below a background
		// object, beside its "Alfa" sibling. Each named object is assumed to exist; a missing one
		// makes .gameObject throw here.
		bgWinter1=gameObject.transform.parent.parent.FindChild("bgWinter1").gameObject;
		bgWinter2=gameObject.transform.parent.parent.FindChild("bgWinter2").gameObject;
		bg2=gameObject.transform.parent.parent.FindChild("bg2").gameObject;
		
	}
	
	void OnBecameVisible(){
		if(ForVisible){
			ForVisible=false;
			ForInvisbl=true;
			// Entering view hides both layers of bg2 and shows both layers of bgWinter2.
			bg2.transform.FindChild("unlit").gameObject.renderer.enabled=false;
			bg2.transform.FindChild("Alfa").gameObject.renderer.enabled=false;
			bgWinter2.transform.FindChild("unlit").renderer.enabled=true;
			bgWinter2.transform.FindChild("Alfa").renderer.enabled=true;
		}
	}
	void OnBecameInvisible(){
		if (ForInvisbl) {
			ForInvisbl=false;
			gameObject.transform.renderer.enabled = false;
			// This object's own renderer and its "Alfa" sibling are both hidden, so the whole
			// background disappears off-screen.
			transform.parent.FindChild("Alfa").gameObject.renderer.enabled=false;
			bgWinter1.transform.FindChild("unlit").renderer.enabled=true;
			bgWinter1.transform.FindChild("Alfa").renderer.enabled=true;
			gameObject.transform.root.transform.FindChild ("lightParticle").gameObject.SetActive (false);
			gameObject.transform.root.transform.FindChild ("SnowParticle").gameObject.SetActive (true);
			Invoke("ChangeSecTheme",35.0f);
		}
	}
	public void ChangeThemeSummer(){
		ForVisible = true;
	}
	
	void ChangeSecTheme(){
		bgWinter1.transform.FindChild("unlit").GetComponent<BgTextureChangerNewL1>().ChangeThemeWinter();
	}
}
