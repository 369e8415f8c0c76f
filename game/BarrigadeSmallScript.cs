/*
 * Swaps the small barricade's mesh for its hit version and spawns its particle effect 8 units up
 * and 4 units along z, turned 180° about Y.
 */
using UnityEngine;

public class BarrigadeSmallScript : MonoBehaviour
{
	public Mesh barrigadeSmallHit;
	public GameObject barrigadeSmallHitParticleEffect;
	
	public void BarrigadeSmallHit ()
	{
			GetComponent<MeshFilter> ().mesh = barrigadeSmallHit;
			Instantiate (barrigadeSmallHitParticleEffect, new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + 8.0f, gameObject.transform.position.z + 4.0f), Quaternion.Euler (0, 180, 0));
			
	}
}
