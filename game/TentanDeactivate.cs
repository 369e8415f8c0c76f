/*
 * Deactivates the parent object once this renderer is no longer seen by any camera.
 */
using UnityEngine;

public class TentanDeactivate : MonoBehaviour {

	void OnBecameInvisible() {
		transform.parent.gameObject.active = false;
	}
}
