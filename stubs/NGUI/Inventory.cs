// Stand-in for NGUI's inventory example: item kinds and databases, items, equipment that attaches
// models through InvAttachmentPoint, storage, and the slot base class that shows and swaps items.
using System.Collections.Generic;
using UnityEngine;

public class InvBaseItem
{
	public enum Slot { None, Weapon, Shield, Body, Head, Hands, Feet, Trinket }
	public int id;
	public string name, iconName;
	public Slot slot;
	public int minItemLevel = 1, maxItemLevel = 50;
	public GameObject attachment;
}

public class InvGameItem
{
	public enum Quality { Broken, Cracked, Damaged, Worn, Plain, Sturdy, Polished, Improved, Fine, Superior, Epic, Legendary }
	public Quality quality = Quality.Plain;
	public int itemLevel = 1;
	public int id;
	public InvBaseItem baseItem;
	public InvGameItem (int id, InvBaseItem bi) { this.id = id; baseItem = bi; }
	public string name { get { return quality + " " + baseItem.name; } }
}

public class InvDatabase : MonoBehaviour
{
	public static InvDatabase[] list { get { return (InvDatabase[])FindObjectsOfType(typeof(InvDatabase)); } }
	public List<InvBaseItem> items = new List<InvBaseItem>();

	public static InvBaseItem FindByID (int id)
	{
		foreach (InvDatabase db in list)
			foreach (InvBaseItem item in db.items)
				if (item.id == id) return item;
		return null;
	}
}

public class InvEquipment : MonoBehaviour
{
	Dictionary<InvBaseItem.Slot, InvGameItem> mItems = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	public InvGameItem Equip (InvGameItem item) { return Replace(item.baseItem.slot, item); }

	// Puts item (or nothing) in the slot and returns what was there; an item for another slot is refused and returned.
	public InvGameItem Replace (InvBaseItem.Slot slot, InvGameItem item)
	{
		if (item != null && item.baseItem.slot != slot) return item;
		InvGameItem prev = GetItem(slot);
		mItems[slot] = item;
		foreach (InvAttachmentPoint ip in GetComponentsInChildren<InvAttachmentPoint>())
			if (ip.slot == slot) ip.Attach(item != null ? item.baseItem.attachment : null);
		return prev;
	}

	public InvGameItem GetItem (InvBaseItem.Slot slot)
	{
		InvGameItem item;
		return mItems.TryGetValue(slot, out item) ? item : null;
	}
}

public class UIItemStorage : MonoBehaviour
{
	public int maxItemCount = 8;
	List<InvGameItem> mItems = new List<InvGameItem>();

	public InvGameItem GetItem (int slot) { return slot >= 0 && slot < mItems.Count ? mItems[slot] : null; }

	public InvGameItem Replace (int slot, InvGameItem item)
	{
		if (slot < 0 || slot >= maxItemCount) return item;
		while (mItems.Count <= slot) mItems.Add(null);
		InvGameItem prev = mItems[slot];
		mItems[slot] = item;
		return prev;
	}
}

// A click drops the carried item into the slot and picks up what was there; the label and icon show the slot's item.
public abstract class UIItemSlot : MonoBehaviour
{
	public UISprite icon;
	public UILabel label;
	public static InvGameItem carried;

	protected abstract InvGameItem observedItem { get; }
	protected abstract InvGameItem Replace (InvGameItem item);

	void OnClick () { if (carried != null || observedItem != null) carried = Replace(carried); }

	void Update ()
	{
		InvGameItem item = observedItem;
		if (label != null) label.text = item != null ? item.name : "";
		if (icon != null) icon.spriteName = item != null ? item.baseItem.iconName : "";
	}
}
