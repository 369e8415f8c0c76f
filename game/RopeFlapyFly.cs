using UnityEngine;

public class RopeFlapyFly : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Moves 15 units per second along its local right axis.
		transform.Translate(Vector3.right * Time.deltaTime * 15f);
	}

	void OnBecameInvisible() {
		// Deactivated rather than destroyed once off screen, so the object can be reused.
		transform.gameObject.active = false;
	}
}
