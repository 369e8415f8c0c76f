using UnityEngine;

/// <summary>
/// Friends' scores panel of the game-over screen; GameOverScript and HighScoreDataScript hold a reference to it.
/// </summary>
public class GameOverFBDataScript : MonoBehaviour {
}
