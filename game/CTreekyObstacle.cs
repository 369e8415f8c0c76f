/*
 * Drives a walking enemy that moves right at a fixed speed through a CharacterController, with
 * gravity pulling it down. Hits swap its texture and animation: deathTexture[0] is for walking,
 * [1] for a hit and [2] for death, so the array needs at least three entries. A front hit returns
 * to walking after 0.2 seconds. Death stops movement until the object is re-enabled.
 */
using UnityEngine;

public class CTreekyObstacle : MonoBehaviour {

	private Transform TreekyFBX;
	private Animation TreekyAnim;
	private GameObject TreekyMesh;
	public Texture[] deathTexture;
	CharacterController treekyController;
	 
	float speed = 10.0f;
	Vector3 moveDirection = Vector3.zero;
	float gravity = 50.0f;

	
	void Start () {
		TreekyFBX = transform.FindChild("Enemy_Treeky");
		TreekyAnim = TreekyFBX.GetComponent<Animation>();
		TreekyMesh = TreekyFBX.FindChild("Mesh").gameObject;
		treekyController = GetComponent<CharacterController>();
	}
	
	void Update () { 
		moveDirection.x = 1 * speed;
		// Vertical velocity builds up by 50 units per second each second. For example, after one
		// second it is about -50, and Move scales it by the frame time.
		moveDirection.y -= gravity * Time.deltaTime;
		treekyController.Move(moveDirection * Time.deltaTime);
	}
	void playWalk()
	{
		TreekyMesh.renderer.material.mainTexture = deathTexture[0];
		TreekyAnim.Play("Treeky_Walk");
	}
	void OnEnable()
	{
		// Re-enabling resets speed, undoing the zero set by TreekyDead.
		speed = 10.0f;
	}
	public void TreekyDead()
	{
		speed = 0;
		TreekyMesh.renderer.material.mainTexture = deathTexture[2];
		TreekyAnim.Play("Treeky_Death");
	}
	public void TreekyFrontHit()
	{
		TreekyMesh.renderer.material.mainTexture = deathTexture[1];
		TreekyAnim.Play("Treeky_Hit");

		// After 0.2 seconds, playWalk restores texture [0] and the walk animation.
		Invoke("playWalk",0.2f);
	}

	
}
