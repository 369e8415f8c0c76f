/*
 * Caches the UISlider on this object in Awake, sets it to 0.2 at Start, and lets callers set its
 * value afterwards.
 */
using UnityEngine;

public class ProgressBarScript : MonoBehaviour {

	
	private UISlider slider = null;
	
	
	void Awake()
	{
		slider = GetComponent<UISlider>();
      
        if (slider == null)
        {
           
            return;
        }
	}
	
	// Use this for initialization
	void Start () {
		SliderUpdate(0.2f);
	}
	
	
	
	public void SliderUpdate( float progress)
	{
       
		slider.sliderValue = progress;
	}
	
}
