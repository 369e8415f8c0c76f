/*
 * Prompt panel. Confirm closes the panel and the HUD registered through SetDeactiveHUD, then opens
 * the store and runs its store-button action. Cancel only closes the panel. SetDeactiveHUD must
 * therefore be called before confirm is pressed.
 */
using UnityEngine;

public class PurchaseCoinsPanelScript : MonoBehaviour
{

		private ScrollViewScript scrollscript;
		public GameObject StoreMenu;
		private GameObject DeactiveHUD;

		void Start ()
		{
				scrollscript = StoreMenu.GetComponent <ScrollViewScript> ();
		}

		void Update ()
		{
	
		}
		public void SetDeactiveHUD (GameObject HUD)
		{
				DeactiveHUD = HUD;
		}

		void SelectButtonOnClick ()
		{
				gameObject.SetActive (false);
				DeactiveHUD.SetActive (false);
				StoreMenu.SetActive (true);
				scrollscript.performStoreButtonOnClick ();
		}

		void CancelButtonOnClick ()
		{
				gameObject.SetActive (false);
		}
}
