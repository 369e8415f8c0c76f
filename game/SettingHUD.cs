/*
 * Settings screen that keeps the sound and vibration toggles in line with string preferences.
 * Start reads "sound" and "vibrate", sets each button's sprite and label, mutes or unmutes the
 * audio sources, and passes the vibration flag to the player. The toggle handlers read the current
 * state back from the button's sprite name, flip it and store the new value. The reminder and
 * notification buttons only swap their sprite and label; nothing is stored for them.
 */
using UnityEngine;
using System;

public class SettingHUD : MonoBehaviour
{
	public GameObject menuHUD;
	public GameObject settingHUD;
	public GameObject soundBtn;
	public GameObject reminderBtn;
	public GameObject notificationBtn;
	public GameObject privacyBtn;
	public GameObject cancelBtn;
	public GameObject vibrateBtn;
	public PlayerScript playerscript_ref;
	private AudioSource[] audioSources;
	private UISlicedSprite bg;
	private UISlicedSprite vibrateBg;
	private UILabel label;
	private UILabel vibrateLabel;
	AudiomanagerScript audiomanagerScriptReff;
	void Start ()
	{
			
			audiomanagerScriptReff = GameObject.Find ("AudioManager").GetComponent<AudiomanagerScript> ();
			// The AudioSource list is captured once here, so sources created later are not
			// affected by the sound toggle.
			audioSources = UnityEngine.Object.FindObjectsOfType (typeof(AudioSource)) as AudioSource[];
		
			bg = soundBtn.transform.FindChild ("Background").gameObject.GetComponent<UISlicedSprite> ();
			vibrateBg = vibrateBtn.transform.FindChild ("Background").gameObject.GetComponent<UISlicedSprite> ();
			vibrateLabel = vibrateBtn.transform.FindChild ("Vibrate_Label").gameObject.GetComponent<UILabel> ();
			label = soundBtn.transform.FindChild ("Sound_Label").gameObject.GetComponent<UILabel> ();

			// Vibration is on only for an exact "on", while sound is on unless the value is
			// exactly "off". A missing or other value therefore starts vibration off and sound on.
			if (PlayerPrefs.GetString ("vibrate").Equals ("on")) {
					vibrateBg.spriteName = "vibration_On";
					vibrateLabel.text = "Vibration On";
					playerscript_ref.Vibration = true;
			} else {
					vibrateBg.spriteName = "vibration_Off";
					vibrateLabel.text = "Vibration Off";
					playerscript_ref.Vibration = false;
			}

			if (PlayerPrefs.GetString ("sound").Equals ("off")) {
					bg.spriteName = "sound_off";
					label.text = "Sound Off";
					StopSound ();
			} else {
					bg.spriteName = "sound_on";
					label.text = "Sound On";
					StartSound ();
			}


	
	}

	void SoundButton ()
	{
			audiomanagerScriptReff.MenuBtnSoundSound ();
			// State is read from the sprite name, not the preference, so the sprite and the
			// preference must always be changed together, as Start does.
			if (bg.spriteName == "sound_on") {
					PlayerPrefs.SetString ("sound", "off");
					bg.spriteName = "sound_off";
					label.text = "Sound Off";
					StopSound ();
			} else {
					PlayerPrefs.SetString ("sound", "on");
					bg.spriteName = "sound_on";
					label.text = "Sound On";
					StartSound ();
			}
	}

	public void VibrateButton ()
	{
			audiomanagerScriptReff.MenuBtnSoundSound ();
			if (vibrateBg.spriteName == "vibration_On") {
					PlayerPrefs.SetString ("vibrate", "off");
					vibrateBg.spriteName = "vibration_Off";
					vibrateLabel.text = "Vibration Off";
					playerscript_ref.Vibration = false;
			} else {
					PlayerPrefs.SetString ("vibrate", "on");
					vibrateBg.spriteName = "vibration_On";
					vibrateLabel.text = "Vibration On";
					playerscript_ref.Vibration = true;
			}
	
	}

	void StartSound ()
	{
			foreach (AudioSource audio in audioSources) {
					audio.mute = false;
			}

	}

	void StopSound ()
	{
			foreach (AudioSource audio in audioSources) {
					audio.mute = true;
			}

	}

	void ReminderBtn ()
	{
			// Children are looked up on every click, and the state lives only in the sprite, so it
			// returns to the scene's setting on reload.
			UISlicedSprite bg = reminderBtn.transform.FindChild ("Background").gameObject.GetComponent<UISlicedSprite> ();
			UILabel label = reminderBtn.transform.FindChild ("Reminder_Label").gameObject.GetComponent<UILabel> ();
		
			if (bg.spriteName == "reminder_on") {
					bg.spriteName = "reminder_off";
					label.text = "Reminder Off";
			} else {
					bg.spriteName = "reminder_on";
					label.text = "Reminder On";
			}

	}

	void NotificationBtn ()
	{
			UISlicedSprite bg = notificationBtn.transform.FindChild ("Background").gameObject.GetComponent<UISlicedSprite> ();
			UILabel label = notificationBtn.transform.FindChild ("Notification_Label").gameObject.GetComponent<UILabel> ();
			if (bg.spriteName == "notification_on") {
					bg.spriteName = "notification_off";
					label.text = "Notification Off";
			} else {
					bg.spriteName = "notification_on";
					label.text = "Notification On";
			}
	}


	

	
	/// <summary>
	/// Plays the click sound, then swaps back to the menu HUD.
	/// </summary>
	void CancelBtn ()
	{
			audiomanagerScriptReff.MenuBtnSoundSound ();
			menuHUD.SetActive (true);
			settingHUD.SetActive (false);
	}
}
