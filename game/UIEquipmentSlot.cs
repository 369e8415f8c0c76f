using UnityEngine;

/// <summary>
/// Item slots that works with the InvEquipment script. So put it on the same game object, then drag & drop items into it.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	/// <summary>
	/// Where the equipment will be placed. As an example, you can drag & drop the [your character] object here.
	/// </summary>

	public InvEquipment equipment;

	/// <summary>
	/// Which slot from the Item Equipment will be linked.
	/// </summary>

	public InvBaseItem.Slot slot;

	/// <summary>
	/// Get the item that's currently being observed.
	/// </summary>

	protected override InvGameItem observedItem
	{
		// With no equipment assigned, the slot always reads as empty.
		get { return (equipment != null) ? equipment.GetItem(slot) : null; }
	}

	/// <summary>
	/// Get the correct item to replace the current one with, given the desired item.
	/// If the slot can't accept 'item', it should return 'item' itself.
	/// </summary>

	protected override InvGameItem Replace (InvGameItem item)
	{
		// With no equipment, the item comes back unchanged, which by the rule above means the slot
		// refused it.
		return (equipment != null) ? equipment.Replace(slot, item) : item;
	}
}
