/*
 * Every two seconds from the start, plays a randomly chosen one of three named clips on a child
 * object's Animation component.
 */
using System;
using UnityEngine;

public class Character_OneScript : MonoBehaviour {
	
	private Animation CharacterAnimation;
	private int randomNum;
	string[] animationArray = {"IdleBreath", "IdleFootWorkRefine", "idleJog"};
	
	// Use this for initialization
	void Start () {
		CharacterAnimation = gameObject.transform.FindChild("Character_one/astroboy").gameObject.GetComponent<Animation>();
		InvokeRepeating("PlayRandomAnimation", 0.00f, 2.00f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void PlayRandomAnimation()
	{
		// Integer Range excludes the upper bound, giving 0, 1 or 2, one index per entry of
		// animationArray.
		randomNum =UnityEngine.Random.Range(0, 3);
		CharacterAnimation.animation.Play(animationArray[randomNum]);
	}
}
