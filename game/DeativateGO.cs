using UnityEngine;

public class DeativateGO : MonoBehaviour {
    /// <summary>
    /// The flag keeps the parent from being turned off before this object has been seen once.
    /// </summary>
    bool seenOnce = false;

    void OnBecameVisible()
    {
        seenOnce = true;
    }

	void OnBecameInvisible () {
        if (seenOnce)
        {
            seenOnce = false;
            transform.parent.gameObject.active = false;
        }
	
	}
}
