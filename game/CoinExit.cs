/*
 * When this child leaves view, it deactivates its parent and everything under it. Nothing happens
 * if the parent is already inactive.
 */
using UnityEngine;

public class CoinExit : MonoBehaviour {

	void OnBecameInvisible () {
		if(transform.parent.gameObject.active)
		transform.parent.gameObject.SetActiveRecursively(false);
	}
}
