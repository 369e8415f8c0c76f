using UnityEngine;

public class CoinPatternScrpt : MonoBehaviour {

	bool pass;
	Vector3 pos;
	public Vector3 CoinInitialPosition{
		get{return pos;}
	}

	void Start () {
		pos=transform.localPosition;
		pass=true;
	}
	
	/// <summary>
	/// Restores the starting local position when re-enabled. pass stops the first OnEnable, which
	/// runs before Start, from applying an unset position.
	/// </summary>
	void OnEnable () {
		if(pass){
			transform.localPosition=pos;
		}
	}
}
