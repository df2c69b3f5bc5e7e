/*
 * Keeps a UISlider, which runs from 0 to 1, in step with the saved mouse sensitivity, which runs
 * from 0 to 10.
 */
using UnityEngine;

public class SliderSetting : MonoBehaviour {

	public float sliderValue;
	public float tempSlider;
	// Use this for initialization
	void Start () {
		
		
		// On the first run this stores the defaults Sensitivity 5 and SmoothSpeed 0.5 and sets
		// "first", so later runs read the saved value instead.
		if(PlayerPrefs.GetInt("first")==1)
		{
			sliderValue=PlayerPrefs.GetFloat("Sensitivity");
			GetComponent<UISlider>().value=PlayerPrefs.GetFloat("Sensitivity")/10;
		}
		else
		{
			PlayerPrefs.SetFloat ("SmoothSpeed",0.5f);
			PlayerPrefs.SetFloat ("Sensitivity",5.0f);
			GetComponent<UISlider>().value=PlayerPrefs.GetFloat("Sensitivity")/10;
			PlayerPrefs.SetInt("first",1);
		}			
		
	}
	
	// Update is called once per frame
	void Update () {
		tempSlider=GetComponent<UISlider>().value;
		sliderValue=tempSlider*10;
		
		// Both values are written every frame, so a slider at 0.6 gives a sensitivity of 6 and a
		// smooth speed of 1.2.
		PlayerPrefs.SetFloat ("SmoothSpeed",sliderValue/5);
		PlayerPrefs.SetFloat ("Sensitivity",sliderValue);
	}
}
