/*
 * Drives the Cacko enemy the same way CTreekyObstacle drives Treeky. It moves right through a
 * CharacterController with gravity that keeps adding up. It uses textures [0] for walking, [1] for
 * a hit and [2] for death. A front hit returns to walking after 0.2 seconds, and death sets speed
 * to zero.
 */
using UnityEngine;

public class CackoObstacle : MonoBehaviour {

	private Transform cackoFBX;
	private Animation cackoAnim;
	private GameObject cackoMesh;
	public Texture[] deathTexture;
	CharacterController cackoController;
	 
	float speed = 10.0f;
	Vector3 moveDirection = Vector3.zero;
	float gravity = 50.0f;

	
	void Start () {
		cackoFBX = transform.FindChild("Enemy_Cacko");
		cackoAnim = cackoFBX.GetComponent<Animation>();
		cackoMesh = cackoFBX.FindChild("Mesh").gameObject;
		cackoController = GetComponent<CharacterController>();
	}
	
	void Update () { 
		moveDirection.x = 1 * speed;
		// The downward speed grows by 50 per second. After half a second it is -25.
		moveDirection.y -= gravity * Time.deltaTime;
		cackoController.Move(moveDirection * Time.deltaTime);
	}
	void OnEnable()
	{
		// Restores the speed that CackoDead set to zero, so a re-enabled enemy walks again.
		speed=10.0f;
	}
	void playWalk()
	{
		cackoMesh.renderer.material.mainTexture = deathTexture[0];
		cackoAnim.Play("Cacko_Walk");
	}

	public void CackoDead()
	{
		speed = 0;
		cackoMesh.renderer.material.mainTexture = deathTexture[2];
		cackoAnim.Play("Cacko_Death");
	}
	public void CackoFrontHit()
	{
		cackoMesh.renderer.material.mainTexture = deathTexture[1];
		cackoAnim.Play("Cacko_Hit");

		// playWalk puts back texture [0] and the walk animation.
		Invoke("playWalk", 0.2f);
	}

}
