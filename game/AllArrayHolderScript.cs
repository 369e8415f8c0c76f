/*
 * Holds inspector-filled arrays of obstacles, coin patterns, power-ups and terrain pieces, and
 * hands out random picks from them. SelectTerrain and SelectCoinPattern keep drawing until they
 * land on an inactive object, so they return only pieces not in use. SelectPowerUp draws through
 * GetPowerProb, which writes the shared selectPowerIndex field, and then adjusts the pick against
 * the previous one. GenerateCoinAndPlatFormPatrnCorotin starts two timers: one raises the
 * coin-pattern flag after a second, the other keeps setting the "GenerateSmallPlat" preference
 * about every two minutes. Both run until StopCoinAndPlatFormPatrnCorotin stops every coroutine on
 * this component.
 */
using UnityEngine;
using System.Collections;

public class AllArrayHolderScript : MonoBehaviour
{
		public int PlatFromValuel;
		public GameObject[] AllObstacle = new GameObject[5];
		public GameObject[] Patrns = new GameObject[6];
		public GameObject[] PowerUp = new GameObject[6];
		private int oldPowerIndex;
		private int oldPowerCount = 1;
		private int selectPowerIndex;
		public GameObject[] TerrainPat = new GameObject[12];
		/// <summary>
		/// Starts with a name so that the first SelectTerrain call already gives PreviousTerrain a
		/// value.
		/// </summary>
		private string currentTerrain = "LargeMeargeWithSpaceGo";
		private string previousTerrain;
		private bool placePowerBool;
		private bool startCoinPattern;
		public Transform spawnPoint;
		private int powerProb;
		void Start ()
		{
				// These preference flags are reset on each load, so a new run starts with no
				// pending small-platform request.
				PlayerPrefs.SetInt ("GenerateSmallPlat", 0);
				PlayerPrefs.SetInt ("DailyChallangeText", 0);
				PlayerPrefs.SetInt ("SmallPat", 0);
		}

		public void GenerateCoinAndPlatFormPatrnCorotin ()
		{

				StartCoroutine (StartCoinPattern ());
				StartCoroutine (ManageSmaalPlat ());
		}

		public void StopCoinAndPlatFormPatrnCorotin ()
		{
				// This also ends the self-restarting ManageSmaalPlat loop; startCoinPattern keeps
				// whatever value it had.
				StopAllCoroutines ();
		}

		public GameObject SelectPowerUp ()
		{
				
				// Each pass remembers the last pick, draws again, then counts repeats: a repeated
				// name raises oldPowerCount, and the loop redraws while it exceeds 2. For example,
				// index 1 twice leaves the count at 2 and is returned; a third index 1 makes it 3
				// and forces another draw. A direct switch between two of the shield, boost and
				// double-jump items is replaced by index 0, and any change resets the count to 1.
				do {
						oldPowerIndex = selectPowerIndex;				
						GetPowerProb ();
						if (PowerUp [selectPowerIndex].name.Equals (PowerUp [oldPowerIndex].name)) {
								oldPowerCount++;
						} else if (selectPowerIndex != oldPowerIndex) {
						if ((PowerUp [oldPowerIndex].name.Equals ("PowerUp_Shild") && (PowerUp [selectPowerIndex].name.Equals ("PowerUp_Boost") || PowerUp [selectPowerIndex].name.Equals ("PowerUp_DubleJump"))) || (PowerUp [oldPowerIndex].name.Equals ("PowerUp_Boost") && (PowerUp [selectPowerIndex].name.Equals ("PowerUp_Shild") || PowerUp [selectPowerIndex].name.Equals ("PowerUp_DubleJump"))) || (PowerUp [oldPowerIndex].name.Equals ("PowerUp_DubleJump") && (PowerUp [selectPowerIndex].name.Equals ("PowerUp_Shild") || PowerUp [selectPowerIndex].name.Equals ("PowerUp_Boost")))) {
										selectPowerIndex = 0;
								}
								oldPowerCount = 1;
						}
			
				} while (oldPowerCount > 2);
				return PowerUp [selectPowerIndex];
		}
		/// <summary>
		/// The result also lands in selectPowerIndex; SelectPowerUp ignores the return value and
		/// reads that field.
		/// </summary>
		int GetPowerProb ()
		{
				// Integer Random.Range excludes the upper bound, so powerProb is 0–100. Values
				// 0–40 give index 0, 41–70 give 1, 71–90 pick 2, 3 or 4, and 91–100 pick 5 or 6.
				powerProb = Random.Range (0, 101);
				if (powerProb <= 40) {
						selectPowerIndex = 0;
				} else if (powerProb > 40 && powerProb <= 70) {
						selectPowerIndex = 1;
				} else if (powerProb > 70 && powerProb <= 90) {
						selectPowerIndex = Random.Range (2, 5);
				} else if (powerProb > 90 && powerProb < 101) {
						selectPowerIndex = Random.Range (5, 7);
				}
				return selectPowerIndex;
		}

		public GameObject SelectTerrain (int startIndex, int endIndex)
		{
				// Saved before the draw, so PreviousTerrain reports the name returned by the prior
				// call.
				previousTerrain = currentTerrain;
				// Draws in [startIndex, endIndex) and retries while the drawn piece is active, so
				// it loops until an inactive piece in that range turns up.
				int index = Random.Range (startIndex, endIndex);
				while (TerrainPat [index].active) {
						index = Random.Range (startIndex, endIndex);
				}

				currentTerrain = TerrainPat [index].name;
				return TerrainPat [index];
		}

		public string PreviousTerrain {
				get {
						return previousTerrain;
				}
		}

		public GameObject SelectCoinPattern ()
		{
				// Uses the same retry-until-inactive draw as SelectTerrain, but over the whole
				// pattern array.
				int index = Random.Range (0, Patrns.Length);
				while (Patrns[index].active) {
						index = Random.Range (0, Patrns.Length);
				}
			
				return Patrns[index];
		}

		IEnumerator StartCoinPattern ()
		{
				// Coin patterns are held back for one second after the coroutines start;
				// StartCoinPatBool reports when that second has passed.
				yield return new WaitForSeconds (1.0f);
				startCoinPattern = true;
		}

		public bool StartCoinPatBool {
				get {
						return startCoinPattern;
				}
		}

		IEnumerator ManageSmaalPlat ()
		{
				// Waits a whole number of seconds from 120 to 129, sets the flag, then starts a
				// fresh copy of itself. The request therefore repeats until coroutines are
				// stopped.
				yield return new WaitForSeconds (Random.Range (120, 130));
				PlayerPrefs.SetInt ("GenerateSmallPlat", 1);
				StartCoroutine (ManageSmaalPlat ());
		}
}
