/*
 * Every two seconds from the start, plays a randomly chosen one of two named clips on the
 * Animation component at child path Character_one/Animation.
 */
using System;
using UnityEngine;

public class Character_SecondScript : MonoBehaviour {
	
	private Animation CharacterAnimation;
	private int randomNum;
	string[] animationArray = {"IdleFootWorkRefine", "PlayerIdleSec"};
	
	// Use this for initialization
	void Start () {
		CharacterAnimation = gameObject.transform.FindChild("Character_one/Animation").gameObject.GetComponent<Animation>();
		InvokeRepeating("PlayRandomAnimation", 0.00f, 2.00f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void PlayRandomAnimation()
	{
		// Yields 0 or 1, so adding a clip name to animationArray also needs a higher upper bound
		// here.
		randomNum =UnityEngine.Random.Range(0, 2);
		CharacterAnimation.animation.Play(animationArray[randomNum]);
	}
}
