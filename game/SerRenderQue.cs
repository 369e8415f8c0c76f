using UnityEngine;

public class SerRenderQue : MonoBehaviour {
	public int SetRenderValue;

	// Use this for initialization
	void Start () {
		// Accessing material makes a per-object material copy, so only this renderer's queue
		// changes.
		gameObject.renderer.material.renderQueue=SetRenderValue;//use for set order of render to draw
	}
	

}
