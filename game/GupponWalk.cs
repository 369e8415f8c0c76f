/*
 * Slides this object along its local right axis at speed units per second. It plays hit, walk and
 * a four-times-speed death clip on a named child's Animation.
 */
using UnityEngine;

public class GupponWalk : MonoBehaviour
	{
		
	private Transform myTransform;
	public float speed=10f;
	private Animation myAnim;
		
	public Texture gupponDeath;
		
	void Start ()
	{
					
			myTransform=transform;
			myAnim=myTransform.FindChild("Gupon_slidingWalk").GetComponent<Animation>();

	}
		
	
	void Update ()
	{

		myTransform.Translate(Vector3.right *speed*Time.deltaTime);

	}
	
	public void AniMalHit()
	{
		    myAnim.Play("GupponHit");
			// The hit clip is replaced by Walk 0.2 seconds after it starts.
			Invoke("playWalk",0.2f);

	
	}
	
	private void playWalk()
	{
		myAnim.Play("Walk");
	}
	public void DeathAnim()
	{
	    myAnim["GuponDeath"].speed=4f;
		myAnim.Play("GuponDeath");
	}
	
	
	
}
