using UnityEngine;

/// <summary>
/// Being shown when equipping items on the player.
/// </summary>

[AddComponentMenu("NGUI/Examples/Item Attachment Point")]
public class InvAttachmentPoint : MonoBehaviour
{
	/// <summary>
	/// Type of items that can be attached to this point.
	/// </summary>

	public InvBaseItem.Slot slot;

	GameObject mPrefab;
	GameObject mChild;

	/// <summary>
	/// Instantiate the specified attachment, removing the previously created one.
	/// </summary>

	public GameObject Attach (GameObject prefab)
	{
		// Attaching the same prefab again keeps the existing model instead of recreating it.
		if (mPrefab != prefab)
		{
			mPrefab = prefab;

			if (mChild != null)
				Destroy(mChild);

			// A null prefab only removes the current model.
			if (mPrefab != null)
			{
				// Create the requested child model
				Transform myTrans = transform;
				mChild = Instantiate(mPrefab, myTrans.position, myTrans.rotation) as GameObject;

				// Change the created model's parent to be this game object
				Transform t = mChild.transform;
				t.parent = myTrans;
				// Reset after parenting so the model sits exactly on this point, unrotated and at
				// unit local scale.
				t.localPosition = Vector3.zero;
				t.localRotation = Quaternion.identity;
				t.localScale = Vector3.one;
			}
		}
		return mChild;
	}
}
