/*
 * Runs the front-end menus as one persistent IMGUI state machine: OnGUI dispatches on currentMenu
 * to the title and main screen, level select and leaderboard, options, help and about screens, and
 * the button handlers change currentMenu to move between them. Four GUIEffects instances hold the
 * alpha and depth of the title, main, level and loading layers, and EndTween zeroes the title
 * alpha so screens reached after it skip the title fade. Settings and progress live in PlayerPrefs
 * keys such as GameMode, Music, Level10 and CurrentLevel, which the scenes this menu loads also
 * use. Update separately turns a touch near (800, 500) into horizInput.
 */
using UnityEngine;

[System.Serializable]
public partial class MainMenu : MonoBehaviour{
	
	public GUISkin guiSkin;
	public Texture2D regularGameTitle;
	public Texture2D timedGameTitle;
	public GUIStyle loadingTextStyle;
	public GUIStyle whiteTextStyle;
	public GUIStyle whiteTextLeftJustStyle;
	public GUIStyle dhBowlingFontStyle;
	public GUIStyle mainLeftButtonStyle;
	public GUIStyle mainRightButtonStyle;
	public GUIStyle toggleStyle;
	public Texture2D titleTexture;
	public Texture2D level10Locked;
	public Texture2D level10Unlocked;
	public Texture2D boxTexture;
	public Texture2D loadingImage;
	public Texture2D aboutTitle;
	public Texture2D helpTitle;
	public Texture2D optionsTitle;
	public Texture2D startButton;
	public Texture2D optionsButton;
	public Texture2D helpButton;
	public Texture2D aboutButton;
	public Texture2D menuButton;
	public Texture2D regGameButton;
	public Texture2D timedGameButton;
	public Texture2D localTexture;
	public Texture2D globalTexture;
	public Carousel carousel;
	public GUIEffects titleEffects;
	public HighScoreTable regHighScoreTable;
	public HighScoreTable timedHighScoreTable;
	public string[] levels;
	public string[] levelNames;
	public GameObject level10Thumb;
	public bool level10;
	public bool displayTitle;
	public bool music;
	public bool resetWindow;
	/// <summary>
	/// Horizontal stick value set by Update: -1 or 1 while the stick touch is held left or right of
	/// x 800, and 0 at x 800 or once the touch ends.
	/// </summary>
	public float horizInput;
	
	/// <summary>
	/// Screen drawn by OnGUI: 0 level select, 1 leaderboard, 2 main menu or title, 3 options, 4
	/// help, 5 about. Any other value draws nothing.
	/// </summary>
	private int currentMenu;
	private int selectedLevel;
	private int showLoadingBar;
	private int levelViewBoxWidth;
	private int levelViewBoxHeight;
	/// <summary>
	/// 0 for local scores and 1 for global. SetHighScoreTableData passes a value of 1 on as the
	/// networked flag.
	/// </summary>
	private int globalScoresInt;
	private int aboutBoxWidth;
	private int aboutBoxHeight;
	private GUIEffects levelEffects;
	private GUIEffects mainEffects;
	private GUIEffects aboutEffects;
	private GUIEffects loadingEffects;

	/// <summary>
	/// Top y of the help scroll marker, which PullUp and PullDown keep between 215 and
	/// helpMaxOffset.
	/// </summary>
	private int helpScrollOffset;
	private int helpMaxOffset;
	
	/// <summary>
	/// Set while the finger that began on the touch stick is still down. rightStickTouchId holds
	/// that finger's id.
	/// </summary>
	private bool rightStickDown;
	private int rightStickTouchId;
	
	private float helpScrollTime;
	
	
	
	public void Awake(){
		// Keeps this object, its audio and its OnGUI running across Application.LoadLevel, so the
		// menu state and music carry into the scenes it loads.
		DontDestroyOnLoad(gameObject);
	}
	
	
	public void Start(){
		levelEffects = new GUIEffects();
		mainEffects = new GUIEffects();
		aboutEffects = new GUIEffects();
		loadingEffects = new GUIEffects();
		displayTitle = true;
		// Opens on the main screen, which shows the title first because titleEffects starts at
		// alpha 1.
		currentMenu = 2;
		// Start and SetMusic use the same mapping between the stored Music value and the music
		// flag, so the checkbox state survives a restart.
		if(PlayerPrefs.GetInt("Music") == 0){
			music = true;
			audio.mute = true;
		}
		else{
			music = false;
			audio.mute = false;	
		}
		if(PlayerPrefs.GetInt("Level10") == 0){
			PlayerPrefs.SetInt("Level10", 0);
			level10 = false;
		}
		else{
			level10 = true;
		}
		titleEffects.guiAlpha = 1f;
		titleEffects.guiFadeDir = 1f;
		titleEffects.guiFadeSpeed = 12f;
		titleEffects.guiDrawDepth = 120;
				
		titleEffects.endAlpha = 0f;
		titleEffects.endDepth = -1800;
		
		titleEffects.rectMoveSpeed = 20f;
		
		// The help scroll marker runs from the box top, 215, to the box bottom less its 80 px.
		helpScrollOffset = 215;
		helpMaxOffset = 345;
	}

	
	public void SetLevel10(){
		level10 = true;
		PlayerPrefs.SetInt("Level10", 1);
	}
	
	public void EndDisplayTitleScreen(){
		displayTitle = false;
		
	}
	
	public void OnGUI(){
		switch(currentMenu){
			case 0:
			// Level select and leaderboard both draw through LevelSelectedMenu, which branches on
			// currentMenu again.
			case 1:
				LevelSelectedMenu();
				break;
			case 2:
				GoToMainMenu();
				break;
			case 3:
				OptionsWindow();
				break;
			case 4:
				HelpWindow();
				break;
			case 5:
				AboutWindow();
				break;
		}
	}

	
	public void LoadScene(string scene, int gameMode){
		// Sets the mode on the GameManager of this same object before the scene load. Awake keeps
		// that object alive through the load.
		GameManager gameManager = GetComponent<GameManager>();
		gameManager.SetGameMode(gameMode);
		Application.LoadLevel(scene);
	}
	
	/// <summary>
	/// Snaps the title to its end state, alpha 0 and depth -1800, so GoToMainMenu goes straight to
	/// the menu instead of showing the title.
	/// </summary>
	public void EndTween(){
		titleEffects.EndEffects();
	}
	
	// 0 shows the local scores, 1 the global ones.
	public void textureScores(int scores){
		globalScoresInt = scores;
		// Sets HighScoreManager.visibility to the same 0 or 1, then reloads the table for the
		// current mode and level.
		GetComponent<HighScoreManager>().visibility = scores;
		SetHighScoreTableData();
	}
	
	public void PullUp(){
		// Moves the marker 10 px up and stops at the box top. For example, 220 becomes 215, not
		// 210.
		helpScrollOffset -= 10;
		if(helpScrollOffset < 215)
			helpScrollOffset = 215;
	}
	
	public void PullDown(){
		// Moves the marker 10 px down. For example, 340 becomes 345, the clamp, not 350.
		helpScrollOffset += 10;
		if(helpScrollOffset > helpMaxOffset)
			helpScrollOffset = helpMaxOffset;
	}
	
	public void getMainEffects(){
		// Lower GUI.depth draws in front. EndEffects copies this -1 into guiDrawDepth.
		mainEffects.endDepth = -1;
	}

	public void LevelSelectedMenu(){
		// EndEffects resets mainEffects' alpha to its endAlpha and sets GUI.color from it before
		// the single fade step. Each pass therefore starts from that alpha again instead of
		// carrying the fade over.
		mainEffects.EndEffects();
		mainEffects.FadeOut(.4f);
	
		
		Rect rectLevelDescription;
		// On the leaderboard the description sits 50 px lower than on level select.
		if(currentMenu == 0){
			rectLevelDescription = new Rect(310, 50, 275, 300);
		}else{
			rectLevelDescription = new Rect(310, 100, 275, 300);
		
		}
		
		Rect rectYourScore = new Rect(200, 0, 200, 40);
		 
		// From here to the end of this pass, GUI.depth and the alpha of GUI.color come from
		// levelEffects.
		levelEffects.BeginEffects();
		levelEffects.FadeIn(6);
		
		// This line and the fontSize writes below change the style objects of the current skin.
		// The changes persist into later labels and later passes until they are set again.
		GUI.skin.button.alignment = TextAnchor.LowerLeft;
		
		
		
		if(!level10){
			GUI.DrawTexture( new Rect(0, 75, 300, 200) , level10Locked);		
		}
		else{
			GUI.DrawTexture( new Rect(0, 75, 300, 200) , level10Unlocked);	
		}
		GUI.skin.label.fontSize = 25;
		// selectedLevel runs from 0 to 9, so the difficulty shows 1 to 10. For example, 9 shows
		// 10.
		GUI.Label(new Rect(400, 350, 400, 30), "Level Difficulty: "+((selectedLevel % 10) + 1));

			
		
		// The tenth level uses smaller text and its own description. levels and levelNames need at
		// least ten entries because selectedLevel reaches 9.
		if(selectedLevel != 9){
			GUI.skin.label.fontSize = 20;			
			GUI.Label(new Rect(400, 390, 400, 30), "LEVEL "+(selectedLevel+1)+": "+ levelNames[selectedLevel]);	
			
			if(levels[selectedLevel] == "cr_forest"){
					GUI.Label(rectLevelDescription, "Carry the sheep patiently to their\nhomeland. Your guiding flashlight\nlatches onto roadblocks, so help\nthe sheep avoid them.");
			}else if(levels[selectedLevel] == "cr_lunar"){
					GUI.Label(rectLevelDescription, "The sheep ran away, so catch up\nbefore they're lost forever.\nIn future levels, you don't get\nthird chances if levels images \n"+
							"are referenced correctly");
			}

		}else{
			GUI.skin.label.fontSize = 19;			
			GUI.Label(new Rect(400, 390, 400, 30), "LEVEL "+(selectedLevel+1)+": "+ levelNames[selectedLevel]);	
			// While level 10 is locked, the halloween entry explains how to unlock it. Once it is
			// unlocked, or for any other scene name, the final-level text shows.
			if(levels[selectedLevel] == "cr_halloween" && !level10){
					GUI.skin.label.fontSize = 15;			
					GUI.Label(rectLevelDescription, "You're ZAP proof, and can walk THROUGH \nroadblocks to rescue the sheep and \nfind the powerup. Collect all three \npower ups to unlock the next level.");
			}else{
					GUI.Label(rectLevelDescription, "Destroy Zingar and save the sheep from \nthe gremlins one last time in this \nspecial final level.");
			}
		}
		// A level with no stored score shows 0, the default of PlayerPrefs.GetInt. For example,
		// cr_forest reads the key cr_forest_local.
		GUI.Label(rectYourScore, "Your Score: "+ PlayerPrefs.GetInt(levels[selectedLevel] + "_local"));
		
		// The locked level-10 thumbnail shows only when the last started level was the tenth. Its
		// y position depends on the stored game mode.
		if(PlayerPrefs.GetInt("GameMode") == 0){
			if(PlayerPrefs.GetInt("CurrentLevel") == 9 && PlayerPrefs.GetInt("Level10") == 0 )
				GUI.DrawTexture( new Rect(630, -185, 280, 200) , level10Thumb.GetComponent<GUITexture>().texture);
		}
		
		else if(PlayerPrefs.GetInt("GameMode") == 1){
			if(PlayerPrefs.GetInt("CurrentLevel") == 9 && PlayerPrefs.GetInt("Level10") == 0 )
				GUI.DrawTexture( new Rect(630, 10, 280, 200) , level10Thumb.GetComponent<GUITexture>().texture);
		}
		
		// Named styles such as SmallRedButton and DH Bowling Font are looked up in the current
		// skin, so the menu skin must be set before they are used.
		GUI.skin = guiSkin;
		
		GUI.DrawTexture( new Rect(275-50 , 50, 650, 600) , boxTexture);
		
		switch(currentMenu){
			case 0:
				mainEffects.guiDrawDepth = 190;
				mainEffects.FadeIn(50);
				
				GUI.skin.button.alignment = TextAnchor.LowerLeft;
				GUI.Label(new Rect(275+20, 40, 200, 30), "SELECT LEVEL", "DH Bowling Font");
				
				//DRAW BUTTONS 
				if(GUI.Button(new Rect( 275, 100, 100, 40), "LEADER BOARD", "SmallRedButton")){
					// The leaderboard opens on local scores, and textureScores loads the table for
					// the selected level.
					currentMenu = 1;
					levelEffects.guiDrawDepth = 120;			
					levelEffects.guiAlpha = 1f;
					levelEffects.FadeOut(300);
					textureScores(0);
				}
			
					// Both arrows wrap: < at 0 jumps to 9, and > at 9 jumps to 0.
					if(selectedLevel >= 1){
						if(GUI.Button(new Rect(275, 280, 50, 40), "<", "SmallRedButton")){
							selectedLevel--;
						}
					}
					else{
						if(GUI.Button(new Rect(275, 280, 50, 40), "<", "SmallRedButton")){
							selectedLevel = 9;
						}
					}
					
					if(selectedLevel <= 8){
						if(GUI.Button(new Rect(275 + 105, 280, 50, 40), ">", "SmallRedButton")){
							selectedLevel++;
						}
					}
					else{
						if(GUI.Button(new Rect(275 + 105, 280, 50, 40), ">", "SmallRedButton")){
							selectedLevel = 0;
						}
					}
				
				if(GUI.Button(new Rect(275 -50 , 400 , 200, 40), "START", "SmallRedButton")){
					EndDisplayTitleScreen();	
					// The first level opens the Tutorial scene instead of its own scene.
					if(levels[selectedLevel] == "cr_forest"){
						Application.LoadLevel("Tutorial");					
					}else{	
						Application.LoadLevel(levels[selectedLevel]);	
						
					}
					// Application.LoadLevel completes after this frame, so this CurrentLevel write
					// still runs and records the level just started.
					PlayerPrefs.SetInt("CurrentLevel", selectedLevel);
					// Transition to level
					showLoadingBar = 1;
					loadingEffects.guiDrawDepth = 1700;
					loadingEffects.endDepth = -4399;
				}				
				
				break;
			case 1:
				//DRAW LEADER BOARD
				
				GUI.Label(new Rect(240, 25, 250, 30), "LEADER BOARD", "DH Bowling Font");
				
				// The Local and Global buttons switch the score source, and the texture below
				// marks the active one.
				if(GUI.Button(new Rect(160, 300, 100, 40), "Local", "SmallRedButton")){
					textureScores(0);
				}
				
				if(GUI.Button(new Rect(500, 300, 100, 40), "Global", "SmallRedButton")){
					textureScores(1);
				}
				
				if(globalScoresInt == 0)
					GUI.DrawTexture(new Rect(160, 250, 100, 40), localTexture);
				else
					GUI.DrawTexture(new Rect(500, 250, 100, 40), globalTexture);
				// The same table that SetHighScoreTableData chose by the stored GameMode.
				if(PlayerPrefs.GetInt("GameMode") == 0)
					regHighScoreTable.Draw();
				else
					timedHighScoreTable.Draw();
				
				// Draws the main screen in the same pass, so its buttons stay usable over the
				// leaderboard. A global table draws nothing here, because HighScoreTable.Draw
				// skips networked tables.
				GoToMainMenu();
				break;
		}
	}
	
	public void OptionsWindow(){
		// BACK is checked before anything else, so a press leaves the options screen and draws the
		// main screen in the same pass. EndTween keeps the title from showing again.
		if(GUI.Button(new Rect(275+ 475, 80, 40, 40), "BACK", "SmallRedButton")){
			currentMenu = 2;
			HighScoreManager globalScores = GetComponent<HighScoreManager>();
			EndTween();
			globalScores.visibility = 0;
			GoToMainMenu();
			resetWindow = false;
		}
		
		if(!resetWindow){

			GUI.Label(new Rect(280, 30, 250, 30), "OPTIONS", "DH Bowling Font");
			
			if (GUI.Button(new Rect(431, 170, 70, 35), "RESET", "LargeRedButton")){
				resetWindow = true;
			}

			GUI.Label(new Rect(180, 320, 400, 30), "NAME:", "whiteTextStyle");
			
			string username = MainHighScore.PN;
			// The text field returns the edited text on each pass, and that text goes straight
			// back to MainHighScore.PN. HighScoreTable writes this name into its local rows.
			username = GUI.TextField(new Rect(280, 320, 150, 25), username);
			
			MainHighScore.PN = username;
			
			GUI.Label(new Rect(180, 160, 200, 30), "PLAY MUSIC:", "whiteTextStyle");
			music = GUI.Toggle(new Rect(300, 170, 20, 20), music, "", "toggleStyle");
			
			// Runs on every options pass, not only when the toggle changes, so the stored Music
			// value and the mute state always follow the checkbox.
			SetMusic();
			
		}
		else{
			ResetWindow();
		}
	}
	
	public void ResetWindow(){
		GUI.Label(new Rect(275+ 120, 150, 300, 30), "ARE YOU SURE YOU \n WANT TO RESET OPTIONS?", "DH Bowling Font");
		Rect yes = new Rect(275 + 100, 350, 100, 40);
		Rect no =  new Rect(275 + 300, 350, 100, 40);
		
		// YES restores only the music flag and leaves the player name as it is. Both answers
		// return to the options list.
		if(GUI.Button(yes, "                            YES", "LargeRedButton")){
			music = true;
			resetWindow = false;
		}
		if(GUI.Button(no, "                             NO", "LargeRedButton")){
			resetWindow = false;
		}
	}
	
	public void SetMusic(){
		if(music){
			PlayerPrefs.SetInt("Music", 0);
			audio.mute = true;
		}	
		else{
			PlayerPrefs.SetInt("Music", 1);
			audio.mute = false;	
		}
	}

	
	

	
	public void AboutWindow(){
		GUI.Label(new Rect(325, 30, 250, 30), "ABOUT", "DH Bowling Font");
		
		Rect aboutObjText = new Rect (275 + 140, 250, 400, 200);
		
		
		if(GUI.Button(new Rect(275 + 475, 80, 40, 40), "BACK", "SmallRedButton")){
			currentMenu = 2;
			EndTween();
			GoToMainMenu();
		}

		GUI.Label(aboutObjText, "_______________________________\n\n Nintendo\n Rainbow Studios\n Army National Guard\n OpenGL\n Unity3D\n");
	}
	public void HelpWindow(){
		GUI.Label(new Rect(325, 30, 250, 30), "HELP", "DH Bowling Font");
		Rect helpTitleText = new Rect (180, 80, 500, 30);
		
		Rect helpControlText = new Rect (180, 180, 500, 210);
		
		GUI.Button(new Rect(180, 160, 500, 35), "CONTROLS", "LargeRedButton");
		GUI.Box(new Rect(180, 215, 500, 210), "");
		// The marker's y comes from helpScrollOffset, which the arrow buttons below move.
		GUI.DrawTexture(new Rect(200, helpScrollOffset, 20, 80), boxTexture);
		
		GUI.Label(helpControlText, @"	1) TAP THE LEFT SIDE OF THE SCREEN TO END TURN AND USE AS A FLASHLIGHT 			
	2) PRESS NEXT TO AN ARROW TO ROTATE
	3) PRESS THE PUSH BUTTON TO BRING SHEEP TOWARD YOU
	4) USE THE BOW BUTTON TO TOGGLE BETWEEN POWER LEVELS
	5) RESET CARRIED SHEEP BY PRESSING SHEEP TOWARD YOU");
		
		// The arrows are handled only in a pass where BACK was not pressed.
		if(GUI.Button(new Rect(275 + 475, 80, 40, 40), "BACK", "SmallRedButton")){
			currentMenu = 2;
			EndTween();
			GoToMainMenu();
		}
		else{
			// The lower arrow moves the marker down, and the upper arrow moves it up.
			if(GUI.Button(new Rect(275 + 475, 330, 40, 40), "", "LeftArrow")){
				PullDown();
				Debug.Log("DOWNNNNNNNN MOFO");
			}
			if(GUI.Button(new Rect(275 + 475, 180, 40, 40), "", "RightArrow")){
				PullUp();
				Debug.Log("UPPPPPPPPPP MOFO");
			}
		}
		
		GUI.Label(helpTitleText, "HOW TO PLAY");
		
		GUI.Label(new Rect(550, 500, 400, 40), "OR USE");
		GUI.Box(new Rect(680, 505 , 37, 37), "");
		GUI.Box(new Rect(782, 505 , 37, 37), "");
		
		GUI.Label(new Rect(695, 515, 22, 30), "W", "SmallRedButton");
		GUI.Label(new Rect(665, 547, 55, 48), "A", "SmallRedButton");
		GUI.Label(new Rect(725, 547, 55, 48), "D", "SmallRedButton");
		
		GUI.Label(new Rect(795, 533, 55, 48), "E", "SmallRedButton");
	}
	
	public void GUIEvent(bool execute, int action, int info){
		if(execute){
			if(action == 0){
				
			}
		}
	}
	
	private void GoToMainMenu(){
		// While the title is still visible, the menu buttons are not drawn. Clicking the title
		// clears displayTitle. After that, each pass fades titleEffects and holds mainEffects at
		// end alpha 1 and levelEffects at alpha 1.
		if(titleEffects.guiAlpha > 0f ){			
			if(!displayTitle){
				mainEffects.EndEffects();
				mainEffects.guiDrawDepth = -1900;
				mainEffects.endAlpha = 1f;
				
				levelEffects.guiDrawDepth = 120;
				levelEffects.guiAlpha = 1f;
				levelEffects.FadeOut(300);
				
				// FadeOut steps by titleEffects' own speed of 12 and direction 1, both set in
				// Start. At alpha 1 and deltaTime 0.02, alpha drops by 1*0.4*0.02*12 = 0.096. The
				// step shrinks with the alpha until it falls below 0.01, when one 0.1 step takes
				// it under 0 and the menu branch takes over.
				titleEffects.FadeOut(1);
			}
			else if(GUI.Button(new Rect(110, 30, 300, 100), titleTexture, "MainMenuButtons")){
				EndDisplayTitleScreen();
			}
		}
		else{
			mainEffects.FadeIn(.6f);
			GUI.skin = guiSkin;
			GUI.Label(new Rect(110, 30, 300, 100), titleTexture);
			GUI.Label(new Rect(180, 250, 100, 35), "SELECT GAME", "DH Bowling Font");
			
			// On Windows only the column matching the stored GameMode shows, while other platforms
			// show both columns. GUI.Button sits left of ||, so the button is still drawn when the
			// Fire input triggers.
			if(PlayerPrefs.GetInt("GameMode") == 0 || ( Application.platform != RuntimePlatform.WindowsPlayer && Application.platform != RuntimePlatform.WindowsEditor )){
				if(GUI.Button(new Rect(475, 225, 240, 100), regGameButton, "MainMenuButtons")
				|| Input.GetButtonDown ("Fire3")){
					PlayerPrefs.SetInt("GameMode", 0);
					// Reset all scores, times
					for(int i = 0; i < 10; i++){
					// Seeds level i with a score of 9000 + i*1000 and a zero time. For example,
					// level 3 gets 12000.
					PlayerPrefs.SetInt(("Level" + i + ".Score"), (9000 + i*1000));
					PlayerPrefs.SetFloat(("Level" + i + ".Time"), 0f);
					}
					
					Application.LoadLevel("Level");
				}
				
				if(GUI.Button(new Rect(475, 325, 240, 100), timedGameButton, "MainMenuButtons")
				|| Input.GetButtonDown ("Fire4")){
					PlayerPrefs.SetInt("GameMode", 1);
					Application.LoadLevel("Level");
				}
			}
			
			if(PlayerPrefs.GetInt("GameMode") == 1 || ( Application.platform != RuntimePlatform.WindowsPlayer && Application.platform != RuntimePlatform.WindowsEditor )){
				// These buttons only store the mode. START is what opens level select.
				if(GUI.Button(new Rect(40, 225, 240, 100),  regGameButton, "MainMenuButtons")
				|| Input.GetButtonDown ("Fire3")){
					PlayerPrefs.SetInt("GameMode", 0);
				}
				
				if(GUI.Button(new Rect(40, 325, 240, 100), timedGameButton, "MainMenuButtons")
				|| Input.GetButtonDown ("Fire4")){
					PlayerPrefs.SetInt("GameMode", 1);
				}
				
				if(GUI.Button(new Rect(40, 425, 240, 100), startButton, "MainMenuButtons")
				|| Input.GetButtonDown ("Fire2")){
					// START switches to level select, which fades mainEffects out again on each of
					// its passes.
					currentMenu = 0;
					mainEffects.EndEffects();
					mainEffects.FadeOut(.4f);
				}
			}
			
			if(GUI.Button(new Rect(475, 425, 240, 100), optionsButton, "MainMenuButtons")){
				// EndTween zeroes the title alpha here, so returning from options shows the menu
				// directly.
				currentMenu = 3;
				EndTween();
			}
				
			if(GUI.Button(new Rect(475, 475, 240, 100), helpButton, "MainMenuButtons")){
				currentMenu = 4;
			}
			
			if(GUI.Button(new Rect(465, 525, 270, 100), aboutButton, "MainMenuButtons")){
				currentMenu = 5;
			}
		}
	}

	/// <summary>
	/// The stored GameMode picks the regular or timed table, the same one the leaderboard draws. A
	/// globalScoresInt of 1 marks the table as networked, which skips the local fill.
	/// </summary>
	void SetHighScoreTableData(){
		if(PlayerPrefs.GetInt("GameMode") == 0){
			regHighScoreTable.SetTable(selectedLevel, globalScoresInt == 1);
		}
		else{
			timedHighScoreTable.SetTable(selectedLevel, globalScoresInt == 1);			
		}
	}

	public void Update(){
		if(Input.touchCount > 0)
			Debug.Log("TOUCHSIZE YO: " + Input.touchCount);
		// A stick grab starts only from the first touch, and only when that touch begins within 40
		// px of (800, 500). For example, a touch at (820, 520) gives 400 + 400 = 800, which is
		// under 1600, so it counts.
		if (Input.touchCount > 0 && Input.touches [0].phase == TouchPhase.Began) {
			if (Mathf.Pow (Input.touches [0].position.x - 800, 2.0f) + Mathf.Pow ((500 - Input.touches [0].position.y), 2.0f) <= Mathf.Pow (40, 2.0f)) {
				rightStickDown = true;
				rightStickTouchId = Input.touches [0].fingerId;
			}
		}
		
		
		// The grabbed finger is followed by its id even after it leaves the circle.
		if(rightStickDown){
			bool stickStillDown = false;
			if(Input.touchCount > 1){
				for(int i = 0; i < Input.touchCount; ++i){
					if(Input.touches[i].fingerId == rightStickTouchId){
						stickStillDown = true;
						Vector2 dir = new Vector2 (Input.touches [i].position.x - 800, 500 - Input.touches [i].position.y);
						// Only the horizontal offset is kept, so normalizing gives -1 or 1; for
						// example, x 790 gives -1. At exactly x 800 the zero vector normalizes to
						// 0.
						dir.y = 0;
						horizInput = dir.normalized.x;
					}
				}
			}else if(Input.touchCount == 1){
				if(Input.touches[0].fingerId == rightStickTouchId){
					stickStillDown = true;
					Vector2 dir = new Vector2 (Input.touches [0].position.x - 800, 500 - Input.touches [0].position.y);
					dir.y = 0;
					horizInput = dir.normalized.x;
				}
			}
			// Once the finger is gone, the stick releases and the input returns to 0.
			if(!stickStillDown){
				rightStickDown = false;
				horizInput = 0;
			}
		}
	}
}
