/*
 * Exposes a three-slot array of spawn point objects assigned in the inspector.
 */
using UnityEngine;
public class GetSapwonPointForPower : MonoBehaviour 
{

	public GameObject[] powerSpawnPointArray=new GameObject[3];
	
	
	
}
