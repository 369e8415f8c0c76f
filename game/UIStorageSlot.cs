using UnityEngine;

/// <summary>
/// Draggable item button is very similar to the UIImageButton in functionality, but uses drag & drop logic to move items around,
/// sending OnItemDrop notifications instead of the usual OnClick.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	/// <summary>
	/// Where the item will be placed.
	/// </summary>

	public UIItemStorage storage;

	/// <summary>
	/// Slot number corresponding to the item in the UIItemStorage class.
	/// </summary>

	public int slot;

	/// <summary>
	/// Get the item that's currently being observed.
	/// </summary>

	protected override InvGameItem observedItem
	{
		// With no storage assigned, the slot always reads as empty.
		get { return (storage != null) ? storage.GetItem(slot) : null; }
	}

	/// <summary>
	/// Get the correct item to replace the current one with, given the desired item.
	/// If the slot can't accept 'item', it should return 'item' itself.
	/// </summary>

	protected override InvGameItem Replace (InvGameItem item)
	{
		// Returning the same item signals refusal, so drops onto an unlinked slot are rejected.
		return (storage != null) ? storage.Replace(slot, item) : item;
	}
}
