// Plays the Unity engine's part for the menu scene: builds its objects as the scene would, calls Awake
// and Start, then runs two seconds of frames before the first input and after each input, printing the
// last frame's screen and state. Inputs: "x,y" clicks, "x,y=text" clicks and types, "Fire2".."Fire4"
// press that button, "touch:x,y" holds a touch, "ball:speed" makes the Ball hit the sheep.
using System;
using System.Globalization;
using UnityEngine;

// Build stores the sheep and ball in Scene's static fields, which Play uses for ball: inputs and
// in each frame's FixedUpdate.
MainMenu menu = Scene.Build();
// A null input prints the screen the menu opens on, before any argument is played.
Play(null);
foreach(string input in args)
	Play(input);
PlayerPrefs.Save();

void Play(string input){
	Input.touches = new Touch[0];
	if(input == null){
	}else if(input.StartsWith("touch:")){
		// Substring(6) drops the "touch:" prefix, so "touch:830,500" holds a touch at (830, 500).
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = Point(input.Substring(6)), fingerId = 1 } };
	}else if(input.StartsWith("ball:")){
		// "ball:50" sets the ball's velocity to (0, 0, 50), all along z, before the collision is
		// handed to the sheep.
		Scene.ball.rigidbody.velocity = new Vector3(0, 0, float.Parse(input.Substring(5), CultureInfo.InvariantCulture));
		Scene.sheep.OnCollisionEnter(new Collision { gameObject = Scene.ball });
	}else if(input.StartsWith("Fire")){
		Input.buttonDown = input;
	}else{
		// The limit of 2 keeps any later '=' in the text: "300,330=a=b" clicks (300, 330) and
		// types "a=b".
		string[] clickAndText = input.Split('=', 2);
		GUI.click = Point(clickAndText[0]);
		// With no '=', typed is null, and the GUI stub's TextField then keeps its text even when
		// it is clicked.
		GUI.typed = clickAndText.Length > 1 ? clickAndText[1] : null;
	}
	// Frames 0 to 100, 101 in all; at the stub's deltaTime of 0.02 that is about two seconds.
	for(int frame = 0; frame <= 100; frame++){
		// Cleared at the start of each frame, so after the loop drawn holds only the last frame's
		// screen.
		GUI.drawn.Clear();
		menu.Update();
		Scene.sheep.FixedUpdate();
		menu.OnGUI();
		// Click and button are cleared after the first frame, so each input acts as a single
		// press.
		GUI.click = null;
		Input.buttonDown = null;
		if(Input.touchCount > 0)
			Input.touches[0].phase = TouchPhase.Stationary;
	}
	Console.WriteLine("== after " + (input ?? "start"));
	foreach(string line in GUI.drawn)
		Console.WriteLine(line);
	Console.WriteLine("scene: " + Application.loadedLevelName + ", muted: " + menu.audio.mute + ", horizInput: " + menu.horizInput
		+ ", sheep velocity: " + Scene.sheep.rigidbody.velocity + ", rotation: " + Scene.sheep.rigidbody.rotation + ", points: " + Scene.sheep.points);
}

// Uses the invariant culture, so the decimal mark is always a dot; text with no comma throws
// IndexOutOfRangeException.
Vector2 Point(string text){
	string[] xy = text.Split(',');
	return new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
}

// The menu scene's objects with their inspector values, awake and started.
public static class Scene {
	public static Sheep sheep;
	public static GameObject ball;

	public static MainMenu Build(){
		GameObject menuObject = new GameObject("MainMenu");
		MainMenu menu = menuObject.AddComponent<MainMenu>();
		menuObject.AddComponent<GameManager>();
		menuObject.AddComponent<HighScoreManager>();
		menuObject.AddComponent<AudioSource>();
		// Each public Texture2D field of MainMenu gets a texture named after it, so the screen
		// prints names such as titleTexture.
		foreach(var field in typeof(MainMenu).GetFields())
			if(field.FieldType == typeof(Texture2D))
				field.SetValue(menu, new Texture2D { name = field.Name });
		menu.guiSkin = new GUISkin();
		menu.titleEffects = new GUIEffects();
		menu.levels = new[] { "cr_forest", "cr_lunar", "cr_desert", "cr_city", "cr_snow", "cr_beach", "cr_cave", "cr_volcano", "cr_space", "cr_halloween" };
		menu.levelNames = new[] { "Forest", "Lunar", "Desert", "City", "Snow", "Beach", "Cave", "Volcano", "Space", "Halloween" };
		menu.regHighScoreTable = Table("RegularTable", false, "1200#1500#1800#2100#2400#2700#3000#3300#3600#3900");
		menu.timedHighScoreTable = Table("TimedTable", true, "65#75#90#120#150#180#210#240#270#300");
		menu.level10Thumb = new GameObject("level10Thumb");
		menu.level10Thumb.AddComponent<GUITexture>().texture = new Texture2D { name = "level10Thumb" };
		new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 1, -10);
		GameObject sheepObject = new GameObject("Sheep");
		sheepObject.transform.position = new Vector3(10, 0, 0);
		// The sheep starts kinematic, and the stub's AddForce changes nothing on a kinematic body.
		sheepObject.AddComponent<Rigidbody>().isKinematic = true;
		sheep = sheepObject.AddComponent<Sheep>();
		sheep.upForceAmount = 5f;
		sheep.ballForceMultiplier = 0.2f;
		ball = new GameObject("Ball");
		ball.AddComponent<Rigidbody>();

		menu.Awake();
		menu.Start();
		menu.regHighScoreTable.Start();
		menu.timedHighScoreTable.Start();
		return menu;
	}

	/// <summary>
	/// Each table gets its own object, with a LocalHighScore seeded from '#'-separated scores and a
	/// NetHighScore.
	/// </summary>
	private static HighScoreTable Table(string name, bool convertToTime, string scoreData){
		GameObject table = new GameObject(name);
		table.AddComponent<LocalHighScore>().scoreData = scoreData;
		table.AddComponent<NetHighScore>();
		HighScoreTable highScoreTable = table.AddComponent<HighScoreTable>();
		highScoreTable.convertToTime = convertToTime;
		return highScoreTable;
	}
}
