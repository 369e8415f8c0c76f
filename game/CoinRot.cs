/*
 * Handles the player's trigger contacts with coins, jumbo coins and power-up pickups. Each contact
 * is routed by the other object's tag: power state goes to PowerUpManager, coin totals go to
 * ScoreManager, and sounds go to the audio manager. Floating text is shown through PlayerScript,
 * and a flash is borrowed from one of two pools of scene objects. Start must run before any
 * trigger, because it fills those references and switches every pooled effect off so that
 * selection can find free entries. Pooled effects count as free while inactive, and power flashes
 * are switched off again by a timed coroutine.
 */
using UnityEngine;
using System.Collections;

public class CoinRot : MonoBehaviour {
		/// <summary>
		/// Pool of FlashFX-tagged objects used for plain coin pickups; an entry is free while
		/// inactive.
		/// </summary>
		GameObject[] coinParticleEffects;
		/// <summary>
		/// Last coin flash taken from the pool; it is only written and used inside the Coins case.
		/// </summary>
		GameObject selectParticleEffect;

		/// <summary>
		/// Pool of PowerFlashFX-tagged objects shared by every power-up case and the jumbo coin.
		/// </summary>
		GameObject[] PowerParticleEffects;
		/// <summary>
		/// Written just before each StartCoroutine(PowerParticalReset()), which reads it
		/// synchronously before its first yield, so the assignment must come first.
		/// </summary>
		GameObject selectPowerParticleEffect;

		PowerUpManager PowerUpManagerScript;
		PlayerScript playerScriptReff;
		AudiomanagerScript audioManager;
		ScoreManager scoreManagerScriptReff;
		/// <summary>
		/// Counts jumbo coins picked up through this component; other code can read or reset it
		/// through JamboCollectCount.
		/// </summary>
		int jamboCollectCount;
		GameObject GameManagerGo;
		
		/// <summary>
		/// Effect pools are gathered by tag once and all deactivated; effects added later are not
		/// in them.
		/// </summary>
		void Start () {
				coinParticleEffects = GameObject.FindGameObjectsWithTag ("FlashFX");
				PowerParticleEffects = GameObject.FindGameObjectsWithTag ("PowerFlashFX");
		
				GameManagerGo = GameObject.Find ("GameManager");
				PowerUpManagerScript = GameManagerGo.GetComponent<PowerUpManager> ();
				scoreManagerScriptReff = GameManagerGo.GetComponent<ScoreManager> ();
		
				playerScriptReff = GameObject.FindGameObjectWithTag ("MyPlayer").GetComponent<PlayerScript> ();
				audioManager = GameObject.Find ("AudioManager").GetComponent<AudiomanagerScript>();
				// Both pools are switched off before any pickup, so at least one entry starts
				// free.
				HandleFlashFX ();
				HandlePowerFlashFX ();
				// A missing key reads as 0, so the jumbo value defaults to 15 coins per pickup.
				if (PlayerPrefs.GetInt ("JumboPowerCoinValue") == 0) {
						PlayerPrefs.SetInt ("JumboPowerCoinValue", 15);
				}
		}
	
		/// <summary>
		/// Each power-up case sets its state, plays a sound and shows a pooled flash 8 units above
		/// the pickup for 0.2 s. The pickup is then deactivated.
		/// </summary>
		void OnTriggerEnter (Collider other)
		{
				// Tags not listed here fall through with no effect, and those objects stay active.
				switch (other.gameObject.tag) {
				
				case "CoinDubler":
						PowerUpManagerScript.SetPowerUp (PowerUpManager.PowerState.CoinDubler);	
						audioManager.PowerSound ();
						playerScriptReff.text ("Coin Boost!", other.collider.transform.position);
						
						selectPowerParticleEffect = SelectPowerParticle ();
						selectPowerParticleEffect.SetActiveRecursively (true);
						// The flash is raised 8 units above the pickup, so a pickup at (30, 2, 0)
						// gets its flash at (30, 10, 0).
						selectPowerParticleEffect.transform.position = new Vector3 (other.gameObject.transform.position.x, other.gameObject.transform.position.y + 8, other.gameObject.transform.position.z);
						selectPowerParticleEffect.transform.rotation = Quaternion.identity;
		
						StartCoroutine (PowerParticalReset ());
						// Turning the pickup and its children off stops it from triggering again.
						other.gameObject.SetActiveRecursively (false);
						break;

				case "DisDubler":
						PowerUpManagerScript.SetPowerUp (PowerUpManager.PowerState.nxMultiplyer);
						playerScriptReff.text ("Score Boost!", other.collider.transform.position);
						audioManager.PowerSound ();
			
						selectPowerParticleEffect = SelectPowerParticle ();
						selectPowerParticleEffect.SetActiveRecursively (true);
						selectPowerParticleEffect.transform.position = new Vector3 (other.gameObject.transform.position.x, other.gameObject.transform.position.y + 8, other.gameObject.transform.position.z);
						selectPowerParticleEffect.transform.rotation = Quaternion.identity;
		
						StartCoroutine (PowerParticalReset ());
		
						// Score boost also sets the distance value to 2 and raises the shown
						// multiplier by one.
						scoreManagerScriptReff.DefaultDisVal = 2;
						// This is a separate counter from DefaultDisVal, so each Score Boost
						// pickup raises it again. Two pickups raise it by 2.
						scoreManagerScriptReff.showMultiplyer++;
						other.gameObject.SetActiveRecursively (false);
						break;

				case "Coins":
						audioManager.CoinSound ();
						// Coin Boost in either power slot makes each coin count 2 instead of 1.
						if (PowerUpManagerScript.CurrntPower == PowerUpManager.PowerState.CoinDubler || PowerUpManagerScript.CurrentPower2 == PowerUpManager.PowerState.CoinDubler) {
								scoreManagerScriptReff.totalCoinNormal (1, 2);
						} else {
								scoreManagerScriptReff.totalCoinNormal (1, 1);
						}
			
						selectParticleEffect = SelectCoinParticle ();
						selectParticleEffect.SetActiveRecursively (true);
						selectParticleEffect.transform.position = other.gameObject.transform.position;
						selectParticleEffect.transform.rotation = Quaternion.identity;
						// The coin is only hidden, and CheckMission runs after the total has been
						// updated.
						other.gameObject.SetActive (false);
						PowerUpManagerScript.CheckMission ();
						break;

				case "magnet":
						PowerUpManagerScript.SetPowerUp (PowerUpManager.PowerState.magnet);
						audioManager.PowerSound ();

						selectPowerParticleEffect = SelectPowerParticle ();
						selectPowerParticleEffect.SetActiveRecursively (true);
						selectPowerParticleEffect.transform.position = new Vector3 (other.gameObject.transform.position.x, other.gameObject.transform.position.y + 8, other.gameObject.transform.position.z);
						selectPowerParticleEffect.transform.rotation = Quaternion.identity;
		
						StartCoroutine (PowerParticalReset ());
						other.gameObject.SetActiveRecursively (false);
						break;
				case "invinci":
						PowerUpManagerScript.SetPowerUp (PowerUpManager.PowerState.invisiblity);
						audioManager.PowerSound ();

						selectPowerParticleEffect = SelectPowerParticle ();
						selectPowerParticleEffect.SetActiveRecursively (true);
						selectPowerParticleEffect.transform.position = new Vector3 (other.gameObject.transform.position.x, other.gameObject.transform.position.y + 8, other.gameObject.transform.position.z);
						selectPowerParticleEffect.transform.rotation = Quaternion.identity;
		
						StartCoroutine (PowerParticalReset ());
						other.gameObject.SetActiveRecursively (false);
						break;
				case "jumboCoin":

						// Adds the stored jumbo value, e.g. 15 coins, and counts the pickup.
						scoreManagerScriptReff.totalCoinNormal (1, PlayerPrefs.GetInt ("JumboPowerCoinValue"));
						// The floating text uses the same stored value that was added, so it shows
						// "+15" with the default.
						playerScriptReff.text ("+" + PlayerPrefs.GetInt ("JumboPowerCoinValue").ToString (), other.collider.transform.position);
						jamboCollectCount++;

						selectPowerParticleEffect = SelectPowerParticle ();
						selectPowerParticleEffect.SetActiveRecursively (true);
						selectPowerParticleEffect.transform.position = new Vector3 (other.gameObject.transform.position.x, other.gameObject.transform.position.y + 8, other.gameObject.transform.position.z);
						selectPowerParticleEffect.transform.rotation = Quaternion.identity;
		
						StartCoroutine (PowerParticalReset ());
						audioManager.PowerSound ();
						other.gameObject.SetActiveRecursively (false);
						break;
				case "BoostPowerUp":
						PowerUpManagerScript.SetPowerUp (PowerUpManager.PowerState.BoostPowerup);
						audioManager.PowerSound ();

						selectPowerParticleEffect = SelectPowerParticle ();
						selectPowerParticleEffect.SetActiveRecursively (true);
						selectPowerParticleEffect.transform.position = new Vector3 (other.gameObject.transform.position.x, other.gameObject.transform.position.y + 8, other.gameObject.transform.position.z);
						selectPowerParticleEffect.transform.rotation = Quaternion.identity;
		
						StartCoroutine (PowerParticalReset ());
						other.gameObject.SetActiveRecursively (false);
						break;
				case "dublejumpPowerTag":
		
						PowerUpManagerScript.SetPowerUp (PowerUpManager.PowerState.DubleJump);
						audioManager.PowerSound ();

						selectPowerParticleEffect = SelectPowerParticle ();
						selectPowerParticleEffect.SetActiveRecursively (true);
						selectPowerParticleEffect.transform.position = new Vector3 (other.gameObject.transform.position.x, other.gameObject.transform.position.y + 8, other.gameObject.transform.position.z);
						selectPowerParticleEffect.transform.rotation = Quaternion.identity;
		
						StartCoroutine (PowerParticalReset ());
						other.gameObject.SetActiveRecursively (false);
						break;
						
				
				
				}
		
		}
	
		// Down Here are my Functions
		GameObject SelectCoinParticle ()
		{
				// Linear scan that returns the first inactive coin flash, or null when every entry
				// is active or the pool is empty.
				foreach (GameObject currentFX in coinParticleEffects) {		
						if (!currentFX.active) {
								return currentFX;
						}
				}
				return null;
		}
		GameObject SelectPowerParticle ()
		{
				// Same first-free search over the power flash pool, so a burst of pickups within
				// 0.2 s uses several entries.
				foreach (GameObject currentFX in PowerParticleEffects) {		
						if (!currentFX.active) {
								return currentFX;
						}
				}
				return null;
		}
	
		void HandleFlashFX ()
		{
				// SetActiveRecursively also switches children off, so nested particle objects stop
				// along with their root.
				foreach (GameObject currentFX in coinParticleEffects) {		
						currentFX.SetActiveRecursively (false);
				}
		}
		void HandlePowerFlashFX ()
		{
				foreach (GameObject currentFX in PowerParticleEffects) {
						currentFX.SetActiveRecursively (false);
				}
		}
	
		/// <summary>
		/// Turns off the effect that selectPowerParticleEffect refers to at the pickup after 0.2 s,
		/// even if another pickup has replaced it in the meantime.
		/// </summary>
		IEnumerator PowerParticalReset ()
		{
				// Capturing into a local keeps this coroutine tied to its own flash after the
				// field is reassigned.
				GameObject effect = selectPowerParticleEffect;
				// The wait runs on scaled time, so a timeScale of 0 keeps the flash on until time
				// resumes.
				yield return new WaitForSeconds (0.2f);
				effect.SetActiveRecursively (false);
		
		}
	/// <summary>
	/// Plain read/write access to the jumbo pickup count; setting it has no other effect.
	/// </summary>
	public int JamboCollectCount {
		get{ return jamboCollectCount;}
		set{ jamboCollectCount=value;}
	}
}
