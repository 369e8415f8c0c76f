using UnityEngine;

/// <summary>
/// Attach this script to a button to equip a random item on it's OnClick.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	/// <summary>
	/// Equipment instance that will receive OnEquip messages.
	/// </summary>

	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null)
		{
			return;
		}

		// Only the first database is drawn from, and an empty one makes the click do nothing.
		if (InvDatabase.list[0].items.Count == 0)
		{
			return;
		}

		int itemQualMax = 12;

		// choose a random item
		int itemID = Random.Range(0, InvDatabase.list[0].items.Count); // only 0..N-1 here
		InvBaseItem baseItem = InvDatabase.list[0].items[itemID];

		// Create the item
		InvGameItem invGameItem = new InvGameItem(itemID, baseItem);
		// Integer Random.Range excludes 12, so quality falls in 0 to 11.
		invGameItem.quality = (InvGameItem.Quality)Random.Range(0, itemQualMax);

		invGameItem.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);

		// equip the item to the slot system
		equipment.Equip(invGameItem);
	}
}
