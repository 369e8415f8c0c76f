using UnityEngine;

public class RopeCoinScript : MonoBehaviour {
	public GameObject[] coinPattern;
	private Transform coinSpawnPoint;
    private GameObject selectedCoinPattern;
	// Use this for initialization
	void Start () {
		coinSpawnPoint = transform.parent.FindChild("CointLinePat").transform;
	
	}
	
	void OnBecameVisible (){ // OnBecameVisible can be used to start something only if the object is visible.
		if(PlayerPrefs.GetInt("TutorailScene")==1){ //read from tuto
			// Takes the first inactive pattern in array order; if every pattern is active, the one
			// chosen on the previous call is moved and reused.
			foreach(GameObject go in coinPattern)
			{
				if(!go.activeSelf)
				{
					selectedCoinPattern = go;
					break;
				}
			}
			// With no pattern chosen yet and none inactive, there is none to move.
			if(selectedCoinPattern==null)
				return;
			selectedCoinPattern.transform.position = coinSpawnPoint.position; //position
			selectedCoinPattern.SetActiveRecursively(true);
		}
	}
		
	void OnEnable(){
		// Looked up again on every enable, since the parent may differ after the object is reused.
		coinSpawnPoint = transform.parent.FindChild("CointLinePat").transform;
	
	}
}
