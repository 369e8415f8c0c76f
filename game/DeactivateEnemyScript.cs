/*
 * Returns obstacles to their original state once they have been seen and then leave view, choosing
 * the reset by the object's name. Barricades get their rotation, active state and mesh restored.
 * Stones get their texture back and are deactivated. The other listed enemies get their default
 * texture and have their parent deactivated. The two death methods swap in the death textures.
 */
using UnityEngine;

public class DeactivateEnemyScript : MonoBehaviour {

	public Mesh barrigadeOriginalMesh;
	public Mesh barrigadeSmallOriginalMesh;
	public Texture stoneOriginalTexture;
	bool seenOnce;
	public Texture gupponDeafultTexture, gupponDeath;
	public Texture HupponDefaulTexture, hupponDeath;

	void OnBecameVisible(){
		seenOnce=true;
	}
	void OnBecameInvisible () {
		if(seenOnce){
			// Any name not listed does nothing here, but seenOnce is still cleared below.
			switch (gameObject.name)
			{
			case "barricade_small":
				BariGadeDeactive(barrigadeSmallOriginalMesh);
				break;
			case "barricade_new":
				BariGadeDeactive(barrigadeOriginalMesh);
				break;
			case "Obstacle_stoneEnd":
				if(gameObject.active){
					transform.FindChild ("stone_mesh").gameObject.renderer.material.mainTexture = stoneOriginalTexture;
					transform.gameObject.SetActiveRecursively(false);
				}		
				break;
			case "FireAnim":
				NewObst();
				// After deactivation, the parent's rotation is also reset to zero for the next
				// use.
				gameObject.transform.parent.gameObject.transform.eulerAngles = new Vector3(0, 0, 0);
				break;
			case "Hoppu_Hit":
				transform.FindChild ("Hoppu_mesh").gameObject.renderer.material.mainTexture = HupponDefaulTexture;
				NewObst();
				break;
			case "Gupon_slidingWalk":
				transform.FindChild ("Gupon_anti").gameObject.renderer.material.mainTexture = gupponDeafultTexture;
				NewObst();
				break;

				
			}
			seenOnce=false;
		}
	}
	void NewObst()
	{

		if(transform.parent.gameObject.active){
			transform.parent.gameObject.SetActiveRecursively(false);
		}
	}
	/// <summary>
	/// The parent's rotation is reset before deactivation, then the given mesh is put back on this
	/// object. Nothing happens if the parent is already inactive.
	/// </summary>
	void BariGadeDeactive(Mesh meshapply)
	{
		if(transform.parent.gameObject.active){
			gameObject.transform.parent.gameObject.transform.eulerAngles = new Vector3(0, 0, 0);
			transform.parent.gameObject.SetActiveRecursively(false);
			gameObject.GetComponent<MeshFilter>().mesh = meshapply;
		}
	}
	/// <summary>
	/// Swaps in the Hoppu death texture. The Hoppu_Hit case above restores the default texture when
	/// the object leaves view.
	/// </summary>
	void DeathEventHoppu()
	{

		transform.FindChild ("Hoppu_mesh").gameObject.renderer.material.mainTexture = hupponDeath;
	}
	/// <summary>
	/// Swaps in the Gupon death texture, which the Gupon_slidingWalk case later resets.
	/// </summary>
	void DeathEventGuppo()
	{
		
		transform.FindChild ("Gupon_anti").gameObject.renderer.material.mainTexture = gupponDeath;
	}
}
