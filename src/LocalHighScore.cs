using UnityEngine;

[System.Serializable]
public class LocalHighScore: MonoBehaviour{
	
	public static int TOP_COUNT = 10;
	public int[] topScores;
	public int curLevel;
	public string scoreKey;
	public string scoreData;
	
	public void GetScores(int level){
		curLevel = level;
		topScores = new int[TOP_COUNT];
		GetScoreData();
		
	}
	
	private void SetScoreString(){
		scoreData = "";
		for(int i = 0; i < TOP_COUNT; i++){
			scoreData = scoreData + topScores[i];
			// Always true inside the loop, so every value gets a trailing '#'. For example, 3, 5
			// and 7 give "3#5#7#".
			if(i <= TOP_COUNT)
				scoreData = scoreData + "#";
		}
	}
	
	public void SubmitScore(int score){
		Debug.Log("LHIS: submit score");
		// Keeps the list ascending and drops the largest value. With {5,8}, submitting 6 skips
		// slot 0, swaps into slot 1 to give {5,6}, and 8 falls off.
		for(int i = 0; i < TOP_COUNT; i++){
			if(score <= topScores[i]){
				int temp = score;
				Debug.Log("Temp val : " + score + "\n" + " loop index: " + i);
				score = topScores[i];
				topScores[i] = temp;	
			}
		}
		SetScoreString();
		SaveScores();
	}
		
	private void SaveScores(){
		scoreKey = "";
		for(int i = 0; i < topScores.Length; i++){
			scoreKey = scoreKey + topScores[i] + "#";
		}
		// The same '#'-separated form that SetScoreString builds, "5#6#...#".
		scoreData = scoreKey;
	}
	
	private void GetScoreData(){
		// Empty data, as on a fresh component, leaves every score 0. Otherwise it needs at least
		// TOP_COUNT '#'-separated numeric fields. Fewer fields or non-numeric text throw.
		if(string.IsNullOrEmpty(scoreData))
			return;
		string[] scoreSet = scoreData.Split('#');
		for(int i = 0; i < TOP_COUNT; i++){
			topScores[i] = int.Parse(scoreSet[i]);
			Debug.Log(i + " val: " + topScores[i]);
		}
	}
	
}
