using UnityEngine;

[System.Serializable]
public class HighScoreTable: MonoBehaviour{
		
	public bool convertToTime;
	public string[] positions;
	public string[] names;
	public string[] scores;
	public GUIStyle yourHighScoreStyle;
	public GUIStyle textStyle;
	public Texture2D guiTopTen;

	private int maxCount;
	private int index;
	private NetHighScore netHighScore;
	private LocalHighScore localHighScore;

	private bool dataSet;
	private string yourHighScore;
	private bool networkedScores;
	private bool showErrorText;

	public void Start(){
		maxCount = 10;

		positions = new string[maxCount];
		names = new string[maxCount];
		scores = new string[maxCount];

		netHighScore = gameObject.GetComponent<NetHighScore>();
		localHighScore = gameObject.GetComponent<LocalHighScore>();

		dataSet = false;
		yourHighScore = "";
	}

	/// <summary>
	/// Only local tables load data here. A networked table keeps whatever rows it already holds.
	/// </summary>
	public void SetTable(int level, bool networked){
		this.networkedScores = networked;		
		
		if(!networkedScores){
			dataSet = false;
			localHighScore.GetScores(level);
			for(int i = 0; i < 3; i++){
				positions[i] = (i + 1).ToString();
				names[i] = MainHighScore.PN;
				scores[i] = localHighScore.topScores[i].ToString();
			}
			dataSet = true;
		}
	}

	public void Draw(){
		if(!networkedScores && dataSet){
			// Shows only the first three of the ten rows allocated in Start. A networked table, or
			// one whose rows SetTable has not filled, draws nothing. A blank score, as after
			// ClearScores, draws no score label.
			GUI.Label(new Rect(150, 20, 250, 30), "TOP 3", "DH Bowling Font");
			for(int i = 0; i < 3; i++){
				GUI.Label(new Rect (155, 60 + (i * 30), 80, 30), positions[i], textStyle);
				GUI.Label(new Rect(225, 60 + (i * 30), 220, 30), names[i], textStyle);
				if(string.IsNullOrEmpty(scores[i]))
					continue;
				if(convertToTime)
					GUI.Label(new Rect(290, 60 + (i * 30), 80, 30), TeamScript.ConvertScoreToTime(scores[i]), textStyle);
				else
					GUI.Label(new Rect(290, 60 + (i * 30), 80, 30), int.Parse(scores[i]).ToString("#,##0"), textStyle);
			}
		}
	}

	public void SetPlayerData(string str){
		// Expects "yourScore,position,name,score". Fewer than four comma fields throws
		// IndexOutOfRangeException.
		string[] highScoreData = str.Split(',');
		yourHighScore = highScoreData[0];
		AddPlayerScore(highScoreData[1], highScoreData[2], highScoreData[3]);
	}

	/// <summary>
	/// Rows fill in call order from the first row, and again from the first after ClearScores.
	/// </summary>
	public void AddPlayerScore(string position, string name, string score){
		positions[index] = position;
		names[index] = name;
		scores[index] = score;
		index++;
	}
	public void ClearScores(){
		for(int i = index - 1; i >= 0; --i){
			positions[i] = "";
			names[i] = "";
			scores[i] = "";
		}
		index = 0;
	}
}
