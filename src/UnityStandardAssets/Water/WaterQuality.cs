/*
 * Water quality levels whose values rise with quality, so the default value 0 means Low.
 */
namespace UnityStandardAssets.Water {

	public enum WaterQuality {
		High=2,
		Medium=1,
		Low=0
	}
}
