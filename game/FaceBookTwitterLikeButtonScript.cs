/*
 * Caches the sprite and label under the two Facebook buttons in Awake. On each enable, it shows
 * any button whose saved PlayerPrefs flag is 1 as faded and labelled Liked.
 */
using UnityEngine;

public class FaceBookTwitterLikeButtonScript : MonoBehaviour {

	public GameObject FacebookLikeButton;
	public GameObject FacebookOtherLikeButton;
	public GameObject TwitterLikeButton;
		
		
	UISprite Facebooksprite,FacebookOthersprite;
	UILabel FacebookLabel,FacebookOtherLabel;

	void Awake () {

		FacebookOthersprite = FacebookOtherLikeButton.GetComponentInChildren<UISprite>();
		FacebookOtherLabel = FacebookOtherLikeButton.GetComponentInChildren<UILabel>();

		Facebooksprite = FacebookLikeButton.GetComponentInChildren<UISprite>();
		FacebookLabel = FacebookLikeButton.GetComponentInChildren<UILabel>();
	}

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnEnable(){

		// There is no else branch, so a button already set to Liked keeps that look on later
		// enables.
		if(PlayerPrefs.GetInt("FacebookLikeButton") == 1){

			Facebooksprite.spriteName = "buy_btn_faded";
			FacebookLabel.text = "Liked";
		}

		if(PlayerPrefs.GetInt("FacebookLikeOtherButton") == 1){
			
			FacebookOthersprite.spriteName = "buy_btn_faded";
			FacebookOtherLabel.text = "Liked";
		}
	}
}
