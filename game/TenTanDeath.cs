using UnityEngine;

/// <summary>
/// Needs a legacy Animation component holding a clip named "TenTanDeath".
/// </summary>
public class TenTanDeath : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void PlayTentanDeathAnim()
	{
		animation.Play("TenTanDeath");
	}
}
