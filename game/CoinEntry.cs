/*
 * When this child comes into view, it activates its parent coin pattern and all of its children.
 */
using UnityEngine;

public class CoinEntry : MonoBehaviour {

	GameObject coinPattern;
	// Use this for initialization
	void Start () {
		coinPattern = transform.parent.gameObject;	
	}
	
	void OnBecameVisible(){
		coinPattern.SetActiveRecursively (true);
	}
}
