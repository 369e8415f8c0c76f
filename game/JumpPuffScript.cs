/*
 * Hides the puff 0.2 seconds after each enable, ready to be re-enabled.
 */
using UnityEngine;
using System.Collections;

public class JumpPuffScript : MonoBehaviour {
	
	 void OnEnable() 
	{
	StartCoroutine(DeactivatePuff());
	}

	IEnumerator DeactivatePuff()
	{
		yield return new WaitForSeconds(0.2f);
		gameObject.active=false;
	}
	
	
}
