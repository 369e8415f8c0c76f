using UnityEngine;

public class BulletMovementScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
		// Moves 35 units per second along local right, independent of frame rate.
		transform.Translate(Vector3.right * 35 * Time.deltaTime);
	}
	/// <summary>
	/// The bullet is deactivated, not destroyed, when it leaves view.
	/// </summary>
	void OnBecameInvisible()
	{
		this.gameObject.active = false;
	}
}
