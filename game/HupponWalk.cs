/*
 * Moves this object along its local right axis at speed units per second and drives hit, walk and
 * four-times-speed death clips on its Hoppu_Hit child.
 */
using UnityEngine;

public class HupponWalk : MonoBehaviour
	{
		
	private Transform myTransform;
	public float speed=10f;
	private Animation myAnim;
	public Texture hupponDeath;
		
	void Start ()
	{
					
			myTransform=transform;
			myAnim=myTransform.FindChild("Hoppu_Hit").GetComponent<Animation>();

	}
		
	
	void Update ()
	{

		myTransform.Translate(Vector3.right *speed*Time.deltaTime);

	}
	
	public void AniMalHit()
	{
		    myAnim.Play("HoppuHit");
			// After 0.2 seconds the hit clip is replaced by Walk.
			Invoke("playWalk",0.2f);

	
	}
	
	private void playWalk()
	{
		myAnim.Play("Walk");
	}
	public void DeathAnim()
	{
	    myAnim["HoppuDeath"].speed=4f;
		myAnim.Play("HoppuDeath");
	}
	
	
	
}
