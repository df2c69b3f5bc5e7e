// Stand-in for NGUI's widgets, which can't be had here: only the members that src/ and the start use.
using UnityEngine;

public class UISprite : MonoBehaviour {
	public int width;
}

public class UISlider : MonoBehaviour {
	// From 0 to 1.
	public float value;
}
