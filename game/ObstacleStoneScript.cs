/*
 * StoneHit swaps the stone_mesh texture, plays "hit" and spawns the particle effect 8 units up and
 * 4 along z, turned 180 degrees about y.
 */
using UnityEngine;

public class ObstacleStoneScript : MonoBehaviour {

	public Texture stoneHitTexture;
	public GameObject stoneHitParticleEffect;
	
	public void StoneHit()
	{
		transform.FindChild("stone_mesh").gameObject.renderer.material.mainTexture=stoneHitTexture;
		
		animation.Play("hit");
		
		Instantiate(stoneHitParticleEffect,new Vector3(gameObject.transform.position.x,gameObject.transform.position.y+8,gameObject.transform.position.z+4),Quaternion.Euler(0,180,0));
		
	}
}
