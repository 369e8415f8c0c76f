using UnityEngine;

public class DeativateGO : MonoBehaviour {
    /// <summary>
    /// This field hides the inherited Behaviour.enabled. It stops the parent from being turned off
    /// before this object has been seen at least once.
    /// </summary>
    bool enabled = false;

    void OnBecameVisible()
    {
        enabled = true;
    }

	void OnBecameInvisible () {
        if (enabled)
        {
            enabled = false;
            transform.parent.gameObject.active = false;
        }
	
	}
}
