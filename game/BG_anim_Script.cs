/*
 * Drives two background animation layers at different speeds to give a parallax scroll. Both
 * layers start frozen; the first time GameState reports GameStart, Update sets them running.
 * StopBgAnim saves each layer's time and zeroes both speeds, and ResumeBgAnim writes the saved
 * times back.
 */
using UnityEngine;

public class BG_anim_Script : MonoBehaviour
{
	public float animSpeed;
	public float animSpeednew;
	private float CurrentTimebg1;
	private float CurrentTimebg2;
	private bool restrict;
	private GameObject gameManager;
	void Start ()
	{
			gameManager = GameObject.Find ("GameManager");
			animSpeed = 0.0f;
			animSpeednew = 0f;
			animation ["Jungle_Layer_01_movement"].speed = animSpeed;
			animation ["Jungle_Layer_02_movement"].speed = animSpeednew;
	}

	void Update ()
	{
			if (gameManager.GetComponent<GameState> ().gameStateObj == GameState.GameStateEnum.GameStart & !restrict) {
					animSpeed = 0.3f;
					animSpeednew = 0.12f;
					animation ["Jungle_Layer_01_movement"].speed = animSpeed;
					animation ["Jungle_Layer_02_movement"].speed = animSpeednew;
					// restrict makes the start a one-time step, so later GameStart frames do not
					// overwrite speeds set elsewhere, such as the zeros from StopBgAnim.
					restrict = true;
			}
	}
	
	public void StopBgAnim ()
	{
			CurrentTimebg1 = animation ["Jungle_Layer_01_movement"].time;
			CurrentTimebg2 = animation ["Jungle_Layer_02_movement"].time;
			animation ["Jungle_Layer_01_movement"].speed = 0.0f;
			animation ["Jungle_Layer_02_movement"].speed = 0.0f;
	}
	public void ResumeBgAnim ()
	{
			animation ["Jungle_Layer_01_movement"].time = CurrentTimebg1;
			animation ["Jungle_Layer_02_movement"].time = CurrentTimebg2;
	}
}
