/*
 * Holds references for a leaderboard panel, and its OnEnable hook performs no work.
 */
using UnityEngine;
public class LeaderBoardHUDScript : MonoBehaviour {
	private HighScoreDataScript highScoreScript;
	public GameObject loadingSprite,leadeBoardHUD;
	private FBDataInitializeScript fbintiialzescript;
	private int i=0;

	

	void OnEnable()
	{
	}
}
