using UnityEngine;

public class GupponFreScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Scaled by deltaTime, so it moves 20 units per second at any frame rate.
		transform.Translate(Vector3.right*20* Time.deltaTime) ;
	}
	void OnBecameInvisible()
	{
	
		gameObject.active=false ;
	}
}
