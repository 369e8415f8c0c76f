/*
 * Holds four inspector-set UI references and defines no behavior.
 */
using UnityEngine;

public class InAppStoreKitListener : MonoBehaviour
{
	public UILabel TotalScore;
	public GameObject AfterGetCoinHUD;
	public GameObject loadingPanel;
	public ClickManagerHUD clickManagerHUD;
}
