using UnityEngine;

[System.Serializable]
public class HighScoreManager : MonoBehaviour{

	// 1 while the global scores are shown, 0 otherwise.
	public int visibility;
}
