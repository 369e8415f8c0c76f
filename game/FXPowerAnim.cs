/*
 * Plays this object's Powerup animation at one and a half times its normal speed.
 */
using UnityEngine;

public class FXPowerAnim : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
			animation["Powerup"].speed=1.5f;
	}
	
}
