/*
 * Keeps look sensitivity and smoothing, reloaded from PlayerPrefs whenever SensitivitySetter is
 * called.
 */
using UnityEngine;

public class SmoothMouseLook : MonoBehaviour {

	public float sensitivity,smoothSpeed;

	// Applies what SliderSetting saves.
	public void SensitivitySetter() {
		sensitivity=PlayerPrefs.GetFloat("Sensitivity");
		smoothSpeed=PlayerPrefs.GetFloat("SmoothSpeed");
	}
}
