using UnityEngine;

[System.Serializable]
public class GameManager : MonoBehaviour{

	// The menu reads the mode back from PlayerPrefs "GameMode": 0 regular, 1 timed.
	public void SetGameMode(int gameMode){
		PlayerPrefs.SetInt("GameMode", gameMode);
	}
}
