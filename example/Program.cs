/*
 * Each builder method creates its game objects through Make, which names, tags and places them;
 * the GameObject constructor also appends each one to PlayerLoop.scene, so creation order is scene
 * order. That order decides the order of Awake, Start and Update, and which collider a click finds
 * first. Components are then added and their fields pointed at one another, with private fields
 * set through Serialize. The builders run only when the loop loads their level, which wipes the
 * scene first.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Runner;
using UnityEngine;

/// <summary>
/// The host's part: registers the four levels, each built from code with the objects and wiring
/// its scene holds, and runs the level named by the first argument with standard input as the input
/// script. Textures and clips are blank placeholders with names.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		// Must come before Run, because Run loads the requested level immediately and Load throws
		// for an index or name that was never registered.
		Register();
		// With no argument the menu, index 0, starts. Load tries the text as a number first and
		// then as a name, so "3" and "Pong" both start Pong.
		PlayerLoop.Run(args.Length > 0 ? args[0] : "0", Console.In, Console.Out);
	}

	public static void Register()
	{
		// Levels are kept by index, and registering an index again replaces the earlier entry. The
		// two runner lambdas capture their level number, so one builder serves both.
		PlayerLoop.Register(0, "Startmenu", Startmenu);
		PlayerLoop.Register(1, "Runner1", () => RunnerLevel(1));
		PlayerLoop.Register(2, "Runner2", () => RunnerLevel(2));
		PlayerLoop.Register(3, "Pong", Pong);
	}

	static void Startmenu()
	{
		MainCamera();
		Make("LevelLoad").AddComponent<LevelLoad>().LoadLevel = 1;
		var garage = Make("Garage").AddComponent<Garage>();
		garage.size = 4;
		garage.rotb = garage.blaub = garage.gruenb = garage.rott = garage.blaut = garage.gruent = true;
		garage.RotTexture = Picture("red car");
		garage.BlauTexture = Picture("blue car");
		garage.GruenTexture = Picture("green car");
		Make("Freischalten").AddComponent<Freischalten>();
		var ads = Make("Ads");
		var banner = ads.AddComponent<GUI_Normal>();
		banner.Texture = Picture("banner", 320, 50);
		banner.HorizontalOrientation = GUI_Normal.HOrientation.Center;
		banner.VerticalOrientation = GUI_Normal.VOrientation.Bottom;
		ads.AddComponent<RemoveStuff>().theads = ads;
		Make("DeleteAll").AddComponent<DeleteAll>();
		var touch = Make("TouchButton").AddComponent<Touch>();
		touch.Texture = Picture("touch button", 80, 80);
		touch.X = 40;
		touch.Y = 440;
		touch.OnClick = () => Debug.Log("Touch button clicked");
		var elemente = Make("GUIElemente").AddComponent<GUIElemente>();
		elemente.Texture = Picture("elemente button", 80, 80);
		elemente.X = 700;
		elemente.Y = 100;
		elemente.OnClick = () => Debug.Log("GUIElemente clicked");
		elemente.OnDown = () => Debug.Log("GUIElemente down");
		// A default 1 by 1 Collider2D centred at (5, -3). With the camera at the origin,
		// orthographic size 5 and an 800 by 600 screen, the view is 6.67 wide each side of centre.
		// The centre therefore maps to screen x (5 / 6.67 + 1) / 2 * 800 = 700 and y (-3 / 5 + 1)
		// / 2 * 600 = 120.
		var half = Make("HalfButton", 5, -3);
		half.AddComponent<Collider2D>();
		var touchHalf = half.AddComponent<TouchHalf>();
		touchHalf.links = Picture("left half");
		half.AddComponent<HitTest>().lefttexture = touchHalf;
	}

	/// <summary>
	/// Everything before the level check is shared by both levels. After it, level 1 gets a finish
	/// line and level 2 gets the score texts and the death screen.
	/// </summary>
	static void RunnerLevel(int level)
	{
		var camera = MainCamera();
		var input = Make("TouchInput");
		var side = input.AddComponent<TouchScreenSide>();
		side.linksb = side.rechtsb = true;
		side.linkst = Picture("left side");
		side.rechtst = Picture("right side");
		var sideKlon = input.AddComponent<TouchScreenSideKlon>();
		sideKlon.linksb = sideKlon.rechtsb = true;
		sideKlon.linkst = side.linkst;
		sideKlon.rechtst = side.rechtst;

		var sensor = Make("ScoreSensor", 0, -2);
		sensor.AddComponent<Collider>();
		var score = sensor.AddComponent<ColliderBG>();

		// Tagged Player, the tag that level 1's NextLevelCollider is set to.
		var car = Make("Car", 0, 0, "Player");
		car.AddComponent<CharacterController>();
		car.AddComponent<Renderer>();
		var walk = car.AddComponent<Autowalk>();
		var crashed = car.AddComponent<PlayerCollider>();
		walk.rechts = side;
		walk.died = crashed;
		walk.score = score;
		walk.tastatur = true;
		walk.CurrentPosition = 2;
		walk.upx = 2;
		walk.downx = -2;
		walk.upy = walk.downy = walk.upz = walk.downz = 0;
		var sprites = car.AddComponent<Sprites>();
		sprites.Rotl = Pictures("red car");
		sprites.Blaul = Pictures("blue car");
		sprites.Gruenl = Pictures("green car");
		var obstacle = Make("Obstacle", 0, 0, "Gegner");
		obstacle.AddComponent<Collider>();
		obstacle.AddComponent<AudioStart>().AutoSound = new AudioClip { name = "crash" };
		// Deactivated before the first frame, so these templates never receive Awake and Find
		// skips them. Instantiate copies them into new objects that start active, with their
		// components' awake and started flags cleared.
		obstacle.SetActive(false);
		var section = Make("Section");
		section.AddComponent<Collider>();
		section.AddComponent<Counter>();
		section.SetActive(false);
		var prefabs = car.AddComponent<Random_Prefabs>();
		prefabs.score = score;
		prefabs.floaty = 10;
		// The field names must match private instance fields declared on Random_Prefabs itself.
		// Each call passes its own new array.
		Serialize(prefabs, "PrefabArray", new[] { obstacle, section });
		Serialize(prefabs, "PrefabArrayUnendlich", new[] { obstacle, section });

		var klon = Make("Klon", 6, 0, "Klone");
		klon.AddComponent<Renderer>();
		var walkKlon = klon.AddComponent<Autowalk_Klon>();
		walkKlon.rechts = sideKlon;
		walkKlon.autowalk = walk;
		walkKlon.input = side;
		walkKlon.died = crashed;
		walkKlon.score = score;
		walkKlon.tastatur = true;
		walkKlon.CurrentPosition = 2;
		walkKlon.upx = 2;
		walkKlon.downx = -2;
		walkKlon.upy = walkKlon.downy = walkKlon.upz = walkKlon.downz = 0;

		var follow = camera.AddComponent<Camera2d>();
		follow.target = car.transform;
		follow.zOffset = 10;
		camera.AddComponent<CameraTarget>().target = car.transform;

		var background = Make("Background", 0, 0, "Background");
		background.AddComponent<Renderer>().material.mainTexture = Picture("road sheet", 256, 256);
		background.AddComponent<AnimateSprite>();

		var pause = Make("PauseButton");
		// At x 720 an 80 px button reaches 800, the stub screen's full width.
		var pauseButton = Button(pause, "pause", 720);
		pause.AddComponent<Puase>().pause = pauseButton;
		pause.AddComponent<Click>();
		var menu = Make("MenuButton");
		menu.AddComponent<Runner.LoadLevel>().clicked = Button(menu, "menu", 0);

		var scoreBoard = Make("TextureScore");
		var split = scoreBoard.AddComponent<StringSplit>();
		split.score = score;
		var textures = scoreBoard.AddComponent<TextureScore>();
		// PlayerCollider and TextureScore refer to each other, so neither link can be left unset.
		crashed.weiter = textures;
		textures.ints = split;
		textures.currentscore = score;
		textures.collided = crashed;
		textures.upy = 3;
		textures.level = level;
		textures.null0 = Picture("0");
		textures.eins = Picture("1");
		textures.zwei = Picture("2");
		textures.drei = Picture("3");
		textures.vier = Picture("4");
		textures.fuenf = Picture("5");
		textures.sechs = Picture("6");
		textures.sieben = Picture("7");
		textures.acht = Picture("8");
		textures.neun = Picture("9");
		textures.SecondTry = Picture("second try");
		textures.Replay = Picture("replay");
		textures.Hintergrund = Picture("crash background");
		textures.score = Picture("score board");
		textures.highscore = Picture("high score board");
		var tries = Make("SecondTries").AddComponent<changes>();
		tries.collided = crashed;
		Make("GameServices").AddComponent<GameServices>();

		// Level 1 stops here. Its finish line is 300 units ahead, and its NextLevelCollider sends
		// the player to index 2.
		if (level == 1)
		{
			tries.right = true;
			var finish = Make("Finish", 0, 300);
			finish.AddComponent<Collider>();
			var next = finish.AddComponent<NextLevelCollider>();
			next.tag = "Player";
			next.levelIndex = 2;
			return;
		}
		tries.left = true;
		var texts = Make("ScoreTexts");
		var upLeft = texts.AddComponent<ScoreUpLeft>();
		upLeft.collider = score;
		upLeft.collidera = crashed;
		upLeft.size = 20;
		var showHigh = texts.AddComponent<ShowHighScore>();
		showHigh.score = score;
		showHigh.iscollided = crashed;
		var showScore = texts.AddComponent<ShowScore>();
		showScore.BG = Picture("score background");
		showScore.died = crashed;
		texts.AddComponent<HighScoreCounter>();
		var menuBackground = texts.AddComponent<HighScoreMenu>();
		menuBackground.collider = crashed;
		menuBackground.scoreBG = Picture("high score background");
		var mirror = texts.AddComponent<Score>();
		mirror.score = score;
		mirror.multiplikator = 100;
		texts.AddComponent<PauseMenu>().scorei = score;
		var death = Make("SterbeScreen");
		var screen = death.AddComponent<SterbeScreen>();
		screen.Texture = Picture("death screen", 100, 50);
		screen.HorizontalOrientation = SterbeScreen.HOrientation.Center;
		screen.VerticalOrientation = SterbeScreen.VOrientation.Center;
		screen.EditorSize = 0.5f;
		screen.pressable = true;
		screen.died = crashed;
		var reload = death.AddComponent<ReloadLevel>();
		reload.reload = screen;
		// Level 2's reload loads index 2 again, restarting the same level.
		reload.level = 2;
		var secondTry = death.AddComponent<GetSecondTry>();
		secondTry.collided = crashed;
		secondTry.replay = true;
	}

	static void Pong()
	{
		var camera = MainCamera();
		var animator = camera.AddComponent<Animator>();
		// Ahead of the ball, so that a release over it finds the button first.
		var tryAgain = Make("ButtonTryAgainLoser", 0, 2);
		tryAgain.AddComponent<Collider2D>().size = new Vector2(3, 1);
		var ball = Make("Ball", 0, -2);
		var ballRenderer = ball.AddComponent<SpriteRenderer>();
		ball.AddComponent<Rigidbody2D>();
		ball.AddComponent<Collider2D>().size = new Vector2(0.5f, 0.5f);
		ball.AddComponent<AudioSource>();
		var script = ball.AddComponent<Ball>();
		script.startSpeed = 5;
		script.wallHitSound = new AudioClip { name = "wallHit" };
		script.scoredSound = new AudioClip { name = "scored" };
		script.loseSound = new AudioClip { name = "lose" };
		ball.AddComponent<EnableRedBall>().ballrenderer = ballRenderer;
		var paddle = Make("Paddle", 0, -4);
		paddle.AddComponent<SpriteRenderer>();
		paddle.AddComponent<Collider2D>().size = new Vector2(2, 0.5f);
		paddle.AddComponent<Paddle>();
		// The score zones at y ±6 and the walls at x ±7 enclose the field. The view reaches only y
		// ±5, so the score zones sit just off screen, while the walls (6.5 to 7.5) overlap the
		// view's edge at 6.67.
		Make("ScoreZone_Top", 0, 6).AddComponent<Collider2D>().size = new Vector2(14, 1);
		Make("ScoreZone_Bottom", 0, -6).AddComponent<Collider2D>().size = new Vector2(14, 1);
		Make("Wall_Left", -7, 0).AddComponent<Collider2D>().size = new Vector2(1, 12);
		Make("Wall_Right", 7, 0).AddComponent<Collider2D>().size = new Vector2(1, 12);
		var manager = Make("GameManager").AddComponent<GameManager>();
		manager.cameraAnimator = animator;
		manager.buttonTryAgainLoser = tryAgain;
		manager.tmTouchToStart = Text("TouchToStart", 0, 0, "Touch to start");
		var gui = Make("PongGUI").AddComponent<PongGUI>();
		// The first entry is the running score and the second the score shown to a loser. The best
		// score, lives and tokens each get their own text below.
		gui.tmScores = new[] { Text("Score", 0, 4, "0"), Text("LoserScore", 0, 1, "0") };
		gui.tmBestScore = Text("BestScore", 0, 0.5f, "0");
		gui.tmLives = Text("Lives", -5, 4, "3");
		gui.tmTokens = Text("Tokens", 5, 4, "0");
		Make("GameServices").AddComponent<GameServices>();
	}

	/// <summary>
	/// "Untagged" matches the GameObject default, and z is 0.
	/// </summary>
	static GameObject Make(string name, float x = 0, float y = 0, string tag = "Untagged")
	{
		var made = new GameObject(name);
		made.tag = tag;
		made.transform.position = new Vector3(x, y);
		return made;
	}

	static GameObject MainCamera()
	{
		var camera = Make("Main Camera", 0, 0, "MainCamera");
		// The camera sits at z -10 while everything else sits at 0. ScreenToWorldPoint keeps that
		// z, but the box test ignores z, so clicks still hit.
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		return camera;
	}

	static Texture2D Picture(string name, int width = 64, int height = 64)
	{
		// A blank texture whose only use is its name, which shows up in drawn GUI calls.
		return new Texture2D(width, height) { name = name };
	}

	// A car's sprite-sheet frames.
	static List<Texture2D> Pictures(string name)
	{
		// The frames are named "NAME 1" to "NAME 3".
		return new List<Texture2D> { Picture(name + " 1"), Picture(name + " 2"), Picture(name + " 3") };
	}

	static TextMesh Text(string name, float x, float y, string text)
	{
		var made = Make(name, x, y);
		made.AddComponent<Renderer>();
		var mesh = made.AddComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}

	// An 80 px square button in the top row of the screen.
	static GUIElements Button(GameObject owner, string name, float x)
	{
		// The button is added to owner, so it shares a GameObject with the behaviour that receives
		// it.
		var button = owner.AddComponent<GUIElements>();
		button.Texture = Picture(name, 80, 80);
		button.X = x;
		return button;
	}

	// Sets a private [SerializeField] field, as the scene file does.
	static void Serialize(object target, string field, object value)
	{
		// GetField finds only fields declared on the object's own runtime type. A wrong name
		// returns null, and SetValue then throws NullReferenceException.
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}
}
