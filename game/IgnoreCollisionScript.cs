/*
 * On start, turns off physics contacts between fixed pairs of layer indices so that objects on
 * those layers pass through each other. IgnoreLayerCollision edits the global collision matrix, so
 * the effect outlasts this component and applies to every object on those layers.
 */
using UnityEngine;

public class IgnoreCollisionScript : MonoBehaviour {
	
	void Start () {
		
		Physics.IgnoreLayerCollision(11,13,true);
		Physics.IgnoreLayerCollision(15,13,true);
		Physics.IgnoreLayerCollision(15,21,true);
		Physics.IgnoreLayerCollision(15,20,true);
		Physics.IgnoreLayerCollision(16,13,true);
		Physics.IgnoreLayerCollision(16,21,true);
		Physics.IgnoreLayerCollision(16,20,true);
		Physics.IgnoreLayerCollision(15,14,true);
		Physics.IgnoreLayerCollision(15,18,true);
		Physics.IgnoreLayerCollision(15,19,true);
		Physics.IgnoreLayerCollision(15,17,true);
		Physics.IgnoreLayerCollision(15,10,true);
		Physics.IgnoreLayerCollision(16,17,true);
		Physics.IgnoreLayerCollision(16,10,true);
		Physics.IgnoreLayerCollision(16,14,true);
		Physics.IgnoreLayerCollision(16,18,true);
		Physics.IgnoreLayerCollision(11,14,true);
		Physics.IgnoreLayerCollision(13,17,true);
		Physics.IgnoreLayerCollision(13,10,true);
		Physics.IgnoreLayerCollision(24,17,true);
		
		// Layer 25 is kept out of contact with layers 11, 15 and 24.
		Physics.IgnoreLayerCollision(11,25,true);
		Physics.IgnoreLayerCollision(15,25,true);
		Physics.IgnoreLayerCollision(24,25,true);

	}

	
}
