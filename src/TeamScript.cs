using UnityEngine;

[System.Serializable]
public class TeamScript : MonoBehaviour{

	// The score is a whole number of seconds: "75" gives "1:15".
	public static string ConvertScoreToTime(string score){
		int seconds = int.Parse(score);
		return (seconds / 60) + ":" + (seconds % 60).ToString("00");
	}
}
