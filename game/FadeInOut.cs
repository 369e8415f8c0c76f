/*
 * Runs a fixed timed sequence from Start through chained Invoke calls. After 1 s, Image_One fades
 * in over 1 s. Then, at 2 s intervals, Image_One, Image_Two, Image_Three and Image_Four each fade
 * to zero alpha over 1 s.
 */
using UnityEngine;

public class FadeInOut : MonoBehaviour {

	public GameObject Image_One,Image_Two,Image_Three,Image_Four;

	// Use this for initialization
	void Start () {

		Invoke("FadeIn_First",1.0f);	
			
	}
	
	// Update is called once per frame
	void Update () {

	}

	void FadeIn_First(){

		TweenColor.Begin(Image_One,1.0f,new Color(1,1,1,1));
		Invoke("FadeIn_Second",2.0f);

	}

	void FadeIn_Second(){

		TweenColor.Begin(Image_One,1.0f,new Color(1,1,1,0));
		Invoke("FadeIn_Third",2.0f);

	}

	void FadeIn_Third(){

		TweenColor.Begin(Image_Two,1.0f,new Color(1,1,1,0));
		Invoke("FadeIn_Four",2.0f);

	}

	void FadeIn_Four(){

		TweenColor.Begin(Image_Three,1.0f,new Color(1,1,1,0));
		Invoke("FadeIn_Five",2.0f);

	}

	void FadeIn_Five(){

		TweenColor.Begin(Image_Four,1.0f,new Color(1,1,1,0));

	}

	void FadeIn_Six(){

		TweenColor.Begin(Image_Four,1.0f,new Color(1,1,1,1));
		
	}
}
