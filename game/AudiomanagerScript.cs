/*
 * Plays one-shot sound effects through the attached AudioSource. Each method maps to a fixed slot
 * of the inspector-filled MyAudioClip array, so clip order in the inspector decides which sound
 * each call makes.
 */
using UnityEngine;

public class AudiomanagerScript : MonoBehaviour
{
		public AudioClip[] MyAudioClip = new AudioClip[7];
	public void CoinSound ()
	{
			audio.PlayOneShot (MyAudioClip [0]);
	}

	public void CollisionSound ()
	{
			audio.PlayOneShot (MyAudioClip [1]);
	}

	public void PowerSound ()
	{
			audio.PlayOneShot (MyAudioClip [2]);
	}

	public void HitSound ()
	{
			audio.PlayOneShot (MyAudioClip [3]);
	}
	public void GameOverSound ()
	{
			audio.PlayOneShot (MyAudioClip [4]);
	}


	public void KillLukaSound ()
	{
			audio.PlayOneShot (MyAudioClip [5]);
	}

	public void JumpSound ()
	{
			audio.PlayOneShot (MyAudioClip [6]);
	}

	public void BreakBarrigadeSound ()
	{
			audio.PlayOneShot (MyAudioClip [7]);
	}
	public void MenuBtnSoundSound ()
	{
			audio.PlayOneShot (MyAudioClip [8]);
	}
}
