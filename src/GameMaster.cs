using UnityEngine;

public class GameMaster : MonoBehaviour {

	// The length the health bar is drawn at.
	public int totalHealthBarLength;
}
