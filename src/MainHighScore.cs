using UnityEngine;

[System.Serializable]
public class MainHighScore : MonoBehaviour{

	// The player's name, set in Options.
	public static string PN = "";
}
