/*
 * Caches every direct child at start and writes its one-based position into that child's
 * first-child label; Call only logs a fixed string.
 */
using UnityEngine;

public class MyOwnScript : MonoBehaviour {

	GameObject[] gridObjects;
	// Use this for initialization
	void Start () {
		gridObjects = new GameObject[transform.childCount];
		for(int i = 0; i < gridObjects.Length; i++) 
		{
			gridObjects[i]=transform.GetChild(i).gameObject;
			// Child index 0 gets label "1", and index 2 gets "3".
			gridObjects[i].transform.GetChild(0).gameObject.GetComponent<UILabel>().text=(i+1)+"";
		}
		Debug.Log(gridObjects[0].transform.GetChild(1).gameObject.GetComponent<UIButton>());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public  void Call(){
		Debug.Log("ixtedex");
	}
}
