/*
 * Tests MainMenu with xUnit through the example's Scene and the GUI stub, checking the lines
 * drawn, PlayerPrefs, the loaded level and component fields. Frame runs one OnGUI pass with the
 * click and returns the screen of a second pass, so a test sees what the click left behind;
 * MainScreen and LeaderBoard reach their screens with a player's clicks. Static state such as
 * PlayerPrefs outlives each test, so each test sets the values it relies on.
 */
using UnityEngine;
using Xunit;

// The engine's statics are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests {
	// One OnGUI pass with the click, then one without, whose screen it returns.
	static string Frame(MainMenu menu, float x = -1, float y = -1, string typed = null){
		GUI.click = x < 0 ? null : new Vector2(x, y);
		GUI.typed = typed;
		menu.OnGUI();
		GUI.drawn.Clear();
		menu.OnGUI();
		return string.Join("\n", GUI.drawn);
	}

	// The example's scene with its title pressed and faded out.
	static MainMenu MainScreen(){
		MainMenu menu = Scene.Build();
		// 200, 60 lies in the title button at (110, 30, 300, 100); thirty empty frames then bring
		// up the main menu's buttons, as the first test checks.
		Frame(menu, 200, 60);
		for(int i = 0; i < 30; i++)
			Frame(menu);
		return menu;
	}

	// START, then LEADER BOARD in the level browser.
	static string LeaderBoard(MainMenu menu){
		// 100, 450 lies in startButton at (40, 425, 240, 100).
		Frame(menu, 100, 450);
		return Frame(menu, 300, 110);
	}

	[Fact]
	public void TitleComesFirstAndFadesToTheMainMenuWithTheStoredMusic(){
		PlayerPrefs.SetInt("Music", 1);
		MainMenu menu = Scene.Build();
		Assert.False(menu.audio.mute);
		Assert.Equal("Button titleTexture (110, 30, 300, 100)", Frame(menu));
		string screen = Frame(menu, 200, 60);
		Assert.True(menu.titleEffects.guiAlpha < 1f);
		Assert.Equal(menu.titleEffects.guiAlpha, GUI.color.a);
		for(int i = 0; i < 30; i++)
			screen = Frame(menu);
		Assert.Contains("Button startButton (40, 425, 240, 100)", screen);
		Assert.Contains("Button aboutButton", screen);
		PlayerPrefs.SetInt("Music", 0);
		Assert.True(Scene.Build().audio.mute);
		GUIEffects effects = new GUIEffects { guiAlpha = 0.5f, guiFadeDir = 1f };
		effects.FadeIn(12);
		Assert.Equal(0.572f, effects.guiAlpha, 3);
		Assert.Equal(effects.guiAlpha, GUI.color.a);
	}

	[Fact]
	public void GameButtonsStoreTheModeAndTheRightColumnLoadsTheLevel(){
		MainMenu menu = MainScreen();
		// Cleared so the Null check shows that the click at 50, 330 stored mode 1 without loading
		// a level.
		Application.loadedLevelName = null;
		Frame(menu, 50, 330);
		Assert.Equal(1, PlayerPrefs.GetInt("GameMode"));
		Assert.Null(Application.loadedLevelName);
		PlayerPrefs.SetInt("Level9.Score", 0);
		Frame(menu, 500, 230);
		Assert.Equal(0, PlayerPrefs.GetInt("GameMode"));
		Assert.Equal(18000, PlayerPrefs.GetInt("Level9.Score"));
		Assert.Equal("Level", Application.loadedLevelName);
		Input.buttonDown = "Fire4";
		Frame(menu);
		Input.buttonDown = null;
		Assert.Equal(1, PlayerPrefs.GetInt("GameMode"));
		menu.LoadScene("cr_lunar", 0);
		Assert.Equal(0, PlayerPrefs.GetInt("GameMode"));
		Assert.Equal("cr_lunar", Application.loadedLevelName);
	}

	[Fact]
	public void LevelBrowserWrapsShowsTheLevelAndStartsItsScene(){
		// Level10 at 0 keeps level 10 locked; its local score is read under the scene name plus
		// _local, here 42.
		PlayerPrefs.SetInt("Level10", 0);
		PlayerPrefs.SetInt("cr_halloween_local", 42);
		MainMenu menu = MainScreen();
		Assert.Contains("Label LEVEL 1: Forest", Frame(menu, 100, 450));
		// From level 1 this press shows level 10, and 400, 300 returns to level 1, so the browser
		// wraps both ways.
		string screen = Frame(menu, 300, 300);
		Assert.Contains("Label LEVEL 10: Halloween", screen);
		Assert.Contains("Label Level Difficulty: 10", screen);
		Assert.Contains("Label You're ZAP proof", screen);
		Assert.Contains("Label Your Score: 42", screen);
		Assert.Contains("Texture level10Locked", screen);
		Assert.Contains("Label LEVEL 1: Forest", Frame(menu, 400, 300));
		// Start from level 1 loads Tutorial rather than cr_forest; from level 2 it loads cr_lunar
		// and stores CurrentLevel 1, its index into levels.
		Frame(menu, 300, 420);
		Assert.Equal("Tutorial", Application.loadedLevelName);
		Frame(menu, 400, 300);
		Frame(menu, 300, 420);
		Assert.Equal("cr_lunar", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevel"));
	}

	[Fact]
	public void SetLevel10UnlocksItForTheNextStart(){
		Scene.Build().SetLevel10();
		MainMenu menu = MainScreen();
		Assert.True(menu.level10);
		Assert.Contains("Texture level10Unlocked", Frame(menu, 100, 450));
	}

	[Fact]
	public void OptionsSetTheNameAndMusicResetAsksAndBackHidesGlobalScores(){
		PlayerPrefs.SetInt("Music", 0);
		MainMenu menu = MainScreen();
		menu.GetComponent<HighScoreManager>().visibility = 1;
		Frame(menu, 500, 450);
		Frame(menu, 300, 330, "Ann");
		Assert.Equal("Ann", MainHighScore.PN);
		Frame(menu, 305, 175);
		Assert.False(menu.audio.mute);
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		// 440, 180 asks about reset; answering at 600, 360 leaves the music on, while asking again
		// and answering at 400, 360 mutes it and stores Music 0.
		Assert.Contains("Button                              NO", Frame(menu, 440, 180));
		Frame(menu, 600, 360);
		Assert.False(menu.audio.mute);
		Frame(menu, 440, 180);
		Frame(menu, 400, 360);
		Assert.True(menu.audio.mute);
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		Assert.Contains("Button optionsButton", Frame(menu, 760, 90));
		Assert.Equal(0, menu.GetComponent<HighScoreManager>().visibility);
	}

	[Fact]
	public void HelpArrowsMoveTheMarkerWithinItsBoxAndBackReturns(){
		MainMenu menu = MainScreen();
		// The marker box starts at y 215 and each press at 760, 340 moves it down 10; twenty
		// presses would reach 415, but it stops at 345 after thirteen steps, and twenty presses at
		// 760, 190 bring it back to 215.
		string screen = Frame(menu, 500, 550);
		Assert.Contains("TAP THE LEFT SIDE OF THE SCREEN", screen);
		Assert.Contains("Texture boxTexture (200, 215, 20, 80)", screen);
		Assert.Contains("Texture boxTexture (200, 225, 20, 80)", Frame(menu, 760, 340));
		for(int i = 0; i < 20; i++)
			screen = Frame(menu, 760, 340);
		Assert.Contains("Texture boxTexture (200, 345, 20, 80)", screen);
		for(int i = 0; i < 20; i++)
			screen = Frame(menu, 760, 190);
		Assert.Contains("Texture boxTexture (200, 215, 20, 80)", screen);
		Assert.Contains("Button optionsButton", Frame(menu, 760, 90));
	}

	[Fact]
	public void AboutShowsTheCreditsAndBackReturns(){
		MainMenu menu = MainScreen();
		Assert.Contains("Label ABOUT", Frame(menu, 600, 600));
		Assert.Contains("Button optionsButton", Frame(menu, 760, 90));
	}

	[Fact]
	public void LocalBoardShowsTopThreeWithThePlayersNameAndTimesForTheTimedTable(){
		MainHighScore.PN = "Ann";
		PlayerPrefs.SetInt("GameMode", 0);
		string screen = LeaderBoard(MainScreen());
		Assert.Contains("Texture localTexture", screen);
		Assert.Contains("Label 3 (155, 120, 80, 30)\nLabel Ann (225, 120, 220, 30)\nLabel 1,800 (290, 120, 80, 30)", screen);
		PlayerPrefs.SetInt("GameMode", 1);
		// In timed mode the first score, 65 seconds, prints as 1:05 at y 60; empty score data
		// prints 0:00.
		Assert.Contains("Label 1:05 (290, 60, 80, 30)", LeaderBoard(MainScreen()));
		MainMenu menu = MainScreen();
		menu.timedHighScoreTable.GetComponent<LocalHighScore>().scoreData = "";
		Assert.Contains("Label 0:00 (290, 60, 80, 30)", LeaderBoard(menu));
	}

	[Fact]
	public void GlobalTurnsTheTableNetworkedAndLocalBringsTheRowsBack(){
		MainMenu menu = MainScreen();
		LeaderBoard(menu);
		// 550, 310 switches to the global board, which hides the TOP 3 rows and sets visibility to
		// 1; 170, 310 brings the local rows back.
		string screen = Frame(menu, 550, 310);
		Assert.Contains("Texture globalTexture", screen);
		Assert.DoesNotContain("TOP 3", screen);
		Assert.Equal(1, menu.GetComponent<HighScoreManager>().visibility);
		Assert.Contains("Label TOP 3", Frame(menu, 170, 310));
	}

	[Fact]
	public void SubmittedScoreTakesItsPlaceAndTheBoardShowsIt(){
		PlayerPrefs.SetInt("GameMode", 1);
		MainMenu menu = MainScreen();
		LeaderBoard(menu);
		LocalHighScore localHighScore = menu.timedHighScoreTable.GetComponent<LocalHighScore>();
		// 70 seconds enters the timed table in second place, pushing 300 off the end of the ten,
		// and the board shows it as 1:10 in the second row, at y 90.
		localHighScore.SubmitScore(70);
		localHighScore.GetScores(1);
		Assert.Equal(new[] { 65, 70, 75, 90, 120, 150, 180, 210, 240, 270 }, localHighScore.topScores);
		Assert.Contains("Label 1:10 (290, 90, 80, 30)", Frame(menu, 170, 310));
	}

	[Fact]
	public void SetPlayerDataAddsARowAndClearScoresBlanksIt(){
		PlayerPrefs.SetInt("GameMode", 1);
		MainMenu menu = MainScreen();
		LeaderBoard(menu);
		HighScoreTable table = menu.timedHighScoreTable;
		// This record puts Bo, with 95 seconds shown as 1:35, in the first row at y 60.
		table.SetPlayerData("95,1,Bo,95");
		Assert.Contains("Label Bo (225, 60, 220, 30)\nLabel 1:35", Frame(menu));
		// ClearScores blanks the first row's position, name and score, while the second row still
		// shows 2; the next record fills the first row again.
		table.ClearScores();
		Assert.Equal(new[] { "", "", "" }, new[] { table.positions[0], table.names[0], table.scores[0] });
		Assert.Contains("Label  (225, 60, 220, 30)\nLabel 2 (155, 90, 80, 30)", Frame(menu));
		table.SetPlayerData("80,1,Cy,80");
		Assert.Contains("Label Cy (225, 60, 220, 30)\nLabel 1:20", Frame(menu));
	}

	[Fact]
	public void BallHitLaunchesTheSheepAndFixedUpdateKeepsItUprightFacingAway(){
		Scene.Build();
		Rigidbody body = Scene.sheep.rigidbody;
		Scene.sheep.OnCollisionEnter(new Collision { gameObject = new GameObject("Pin") });
		Assert.True(body.isKinematic);
		Scene.ball.rigidbody.velocity = new Vector3(0, 0, 50);
		Scene.sheep.OnCollisionEnter(new Collision { gameObject = Scene.ball });
		Assert.Equal(10, Scene.sheep.points);
		body.velocity = new Vector3(3, body.velocity.y, 4);
		// FixedUpdate zeroes the x and z set above, keeping y at 15, and turns the body 45 degrees
		// about y: 0.383 and 0.924 are the sine and cosine of 22.5 degrees.
		Scene.sheep.FixedUpdate();
		Assert.Equal("(0.00, 15.00, 0.00)", body.velocity.ToString());
		Assert.Equal(0.383f, body.rotation.y, 3);
		Assert.Equal(0.924f, body.rotation.w, 3);
	}

	[Fact]
	public void TouchOnTheStickGivesHorizInputUntilReleased(){
		MainMenu menu = Scene.Build();
		// The stick answers a touch at 830, 500 with 1 but gives nothing for 700, 500, and drops
		// to 0 when no touch is left.
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(700, 500) } };
		menu.Update();
		Assert.Equal(0f, menu.horizInput);
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(830, 500), fingerId = 3 } };
		menu.Update();
		Assert.Equal(1f, menu.horizInput);
		Input.touches = new Touch[0];
		menu.Update();
		Assert.Equal(0f, menu.horizInput);
	}
}
