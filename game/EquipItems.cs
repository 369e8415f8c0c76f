using UnityEngine;

/// <summary>
/// Assign this script to equip a specific item.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	/// <summary>
	/// List of item IDs that define which items will be automatically equipped.
	/// </summary>

	public int[] itemIDs;

	void Start ()
	{
		// A null or empty list equips nothing, but the component still removes itself.
		if (itemIDs != null && itemIDs.Length > 0)
		{
			// No equipment instance? Add one now.
			InvEquipment eq = GetComponent<InvEquipment>();
			if (eq == null) eq = gameObject.AddComponent<InvEquipment>();

			int itemQualMax = 12;

			// go through each in the itemIDs list
			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				// get the id from the list
				int itemId = itemIDs[i];

				// get the item that will be worn
				InvBaseItem baseItem = InvDatabase.FindByID(itemId);

				if (baseItem != null)
				{
					// Create the item
					InvGameItem invGameItem = new InvGameItem(itemId, baseItem);
					// Integer Random.Range excludes the maximum, so quality falls in 0 to 11.
					invGameItem.quality = (InvGameItem.Quality) Random.Range(0, itemQualMax); // set to a random quality up to max

					invGameItem.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);

					// equip the item to the slot system
					eq.Equip(invGameItem);
				}
				else
				{
					Debug.LogWarning("Can't resolve the item ID of " + itemId);
				}
			}
		}

		// The component only serves this start-up equip, so it removes itself on every path.
		Destroy(this);
	}
}
