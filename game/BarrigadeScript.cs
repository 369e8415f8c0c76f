/*
 * Swaps the barricade's mesh for its hit version and spawns the hit particle effect 8 units above
 * and 4 units forward along z, turned 180° about Y.
 */
using UnityEngine;

public class BarrigadeScript : MonoBehaviour
{
	public Mesh barrigadeHit;
	public GameObject barrigadeHitParticleEffect;

	public void BarrigadeHit ()
	{
			GetComponent<MeshFilter> ().mesh = barrigadeHit;
			Instantiate (barrigadeHitParticleEffect, new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + 8.0f, gameObject.transform.position.z + 4.0f), Quaternion.Euler (0, 180, 0));
			
	}
}
