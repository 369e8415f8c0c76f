/*
 * Resets an obstacle once it has been seen and then leaves view: it restores texture [0] and
 * deactivates the parent. playdeathAnim uses texture [1] and plays the named animation. It relies
 * on meshGO, which is only set when the object first becomes visible.
 */
using UnityEngine;

public class CackoDeactive : MonoBehaviour {

	public Texture[] ObtacletesxtureArray;
	bool placeObstacle;
	GameObject meshGO;

	void OnBecameVisible(){
		placeObstacle=true;
		meshGO = transform.FindChild("Mesh").gameObject;
	}
	
	void OnBecameInvisible () {
		if(placeObstacle){
			placeObstacle=false;
			meshGO.renderer.material.mainTexture=ObtacletesxtureArray[0];
			// placeObstacle stops objects that were never seen from being deactivated.
			transform.parent.gameObject.active=false;
		}
	}

	public void playdeathAnim(string animName)
	{
		meshGO.renderer.material.mainTexture = ObtacletesxtureArray[1];
		animation.Play (animName);

	}
}
