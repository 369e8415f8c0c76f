/*
 * In tutorial mode, enabling this holder moves the first inactive coin pattern to the CoinSpawn1
 * child's position and activates the pattern and all its children.
 */
using UnityEngine;

public class CoinHolderScript : MonoBehaviour {

	public GameObject []coinPattern;
	Transform coinSpawnPoint;
	GameObject selectedCoinPattern;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable () {
		if(PlayerPrefs.GetInt("TutorailScene")==1){
			coinSpawnPoint=transform.FindChild("CoinSpawn1").transform;
			foreach(GameObject obj in coinPattern){
				if(obj.activeSelf==false){
					selectedCoinPattern=obj;
					break;
				}
			}
			selectedCoinPattern.transform.position=coinSpawnPoint.position;
			selectedCoinPattern.SetActiveRecursively(true);
			
		}
	}
}
