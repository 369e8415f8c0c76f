/*
 * When this object leaves view, turns off terrain pool entries 9 to 13, the same indices the
 * small-platform chain in CreateTerrainScript requests.
 */
using UnityEngine;

public class DeactivateSmallPlat : MonoBehaviour {

    AllArrayHolderScript arrayHolderScriptReff;

    void Start()
    {
        arrayHolderScriptReff = GameObject.Find("GameManager").GetComponent<AllArrayHolderScript>();
    }

    void OnEnable()
    {
        // Repeated in OnEnable because Unity calls it before Start on first activation.
        arrayHolderScriptReff = GameObject.Find("GameManager").GetComponent<AllArrayHolderScript>();
    }

	void OnBecameInvisible () {
        DeactivePlat();
	
	}


    void DeactivePlat()
    {
        arrayHolderScriptReff.TerrainPat[9].SetActiveRecursively(false);
        arrayHolderScriptReff.TerrainPat[10].SetActiveRecursively(false);
        arrayHolderScriptReff.TerrainPat[11].SetActiveRecursively(false);
        arrayHolderScriptReff.TerrainPat[12].SetActiveRecursively(false);
        arrayHolderScriptReff.TerrainPat[13].SetActiveRecursively(false);
    }
}
