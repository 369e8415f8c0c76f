using UnityEngine;

public class CoinPatternScrpt : MonoBehaviour {

	bool started;
	Vector3 pos;
	public Vector3 CoinInitialPosition{
		get{return pos;}
	}

	void Start () {
		pos=transform.localPosition;
		started=true;
	}
	
	/// <summary>
	/// Restores the starting local position when re-enabled. started stops the first OnEnable, which
	/// runs before Start, from applying an unset position.
	/// </summary>
	void OnEnable () {
		if(started){
			transform.localPosition=pos;
		}
	}
}
