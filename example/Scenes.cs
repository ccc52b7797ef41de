// The scenes in build order, each built as the editor would have set it up: the objects, the
// components and the field values that the scripts of that scene use. Art and sound are
// placeholders by name.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// The early return keeps a second call from adding every scene twice. List order sets the
	/// build index: Main is 0, so LoadLevel(0) opens the menu, while the scene named "0" is index 2
	/// and is reached by LoadLevel("0").
	/// </summary>
	public static void Register ()
	{
		if (Application.scenes.Count > 0)
			return;
		Add ("Main", Menu);
		Add ("0_Burn", BurnOut);
		Add ("0", Race);
		Add ("PowerUps", PowerUps);
		Add ("MyCars", MyCars);
		Add ("Stats", Stats);
		Add ("RaceTracks", RaceTracks);
	}

	/// <summary>
	/// Only the builder is stored; SwitchScene runs it when that scene loads, after the previous
	/// scene's objects are cleared.
	/// </summary>
	static void Add (string name, Action build)
	{
		Application.scenes.Add (new KeyValuePair<string, Action> (name, build));
	}

	/// <summary>
	/// The GameObject constructor already puts the object into the scene's list; the parent is
	/// attached before SetActive, so an inactive parent hides the object from then on.
	/// </summary>
	static GameObject Obj (string name, GameObject parent = null, bool active = true)
	{
		GameObject g = new GameObject (name);
		if (parent != null)
			g.transform.parent = parent.transform;
		g.SetActive (active);
		return g;
	}

	static UILabel Label (string name, string text, GameObject parent = null, bool active = true)
	{
		UILabel label = Obj (name, parent, active).AddComponent<UILabel> ();
		label.text = text;
		return label;
	}

	/// <summary>
	/// Names run from the prefix plus 0: Textures("Paint", 4) gives Paint0 to Paint3, and a count
	/// of 0 gives an empty array.
	/// </summary>
	static Texture2D[] Textures (string prefix, int count)
	{
		Texture2D[] textures = new Texture2D[count];
		for (int i = 0; i < count; i++)
			textures [i] = new Texture2D { name = prefix + i };
		return textures;
	}

	static AudioClip Clip (string name)
	{
		return new AudioClip { name = name };
	}

	/// <summary>
	/// Camera.main looks up the active object tagged MainCamera, and BurnOutController plays its
	/// sounds at that camera's position, so every scene here builds one.
	/// </summary>
	static void Camera ()
	{
		GameObject camera = Obj ("Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
	}

	// A car painted by ShowRoomDisplay: four paints, a Body (Car1's holding a Surface) and four tires.
	static GameObject Car (string name, float x, float z, string paint, bool active = true)
	{
		GameObject car = Obj (name, null, active);
		// Position is set before the children are added, and child positions are relative to it.
		car.transform.position = new Vector3 (x, 0, z);
		GameObject body = Obj ("Body", car);
		body.AddComponent<Renderer> ();
		// Only a car named exactly Car1 gets the Surface, the PowerUps scene's Car1 included.
		if (name == "Car1")
			Obj ("Surface", body).AddComponent<Renderer> ();
		ShowRoomDisplay display = car.AddComponent<ShowRoomDisplay> ();
		display.MyTexts = Textures (paint, 4);
		display.MyTires = new[] { Obj ("TireFL", car), Obj ("TireFR", car), Obj ("TireRL", car), Obj ("TireRR", car) };
		return car;
	}

	static GameObject Smoke (string name, GameObject parent)
	{
		// Callers get the holder; its ParticleEmitter sits on the child named Particles.
		GameObject smoke = Obj (name, parent);
		Obj ("Particles", smoke).AddComponent<ParticleEmitter> ();
		return smoke;
	}

	static void Menu ()
	{
		Camera ();
		Obj ("Screen").AddComponent<ScreenAdjust> ();
		UIController menu = Obj ("Menu").AddComponent<UIController> ();
		menu.MainSound = Clip ("MainSound");
		menu.LoadingSprite = Textures ("Loading", 4);
		// LoadingPicture is itself active but hidden, because its parent Loading starts inactive.
		menu.L = Obj ("LoadingPicture", Obj ("Loading", null, false)).AddComponent<UITexture> ();
		menu.L.mainTexture = menu.LoadingSprite [0];
		string[] buttons = { "RaceNow", "PowerUp", "MyCars", "Stats", "RaceTracks", "Rate", "Adios" };
		// Each button is a label on an object named after the word plus Button, e.g. RaceNowButton
		// showing RaceNow.
		menu.OtherThanLoading = Array.ConvertAll (buttons, b => Label (b + "Button", b).gameObject);
		menu.ExitPanel = Obj ("ExitPanel", null, false);
		Label ("ExitLabel", "Quit the game?", menu.ExitPanel);
	}

	static void BurnOut ()
	{
		Camera ();
		BurnOutController burnOut = Obj ("BurnOut").AddComponent<BurnOutController> ();
		burnOut.IdleSound = Clip ("EngineIdle");
		burnOut.BurnOutSound = Clip ("EngineBurnOut");
		// The player sits at x -2 and the enemy at x 2, both 4 ahead. Each car's burnout script is
		// handed that car's own tire array from ShowRoomDisplay, the same array object.
		GameObject player = Car ("Car1", -2, 4, "Paint");
		PlayerCarBurnOut playerBurnOut = player.AddComponent<PlayerCarBurnOut> ();
		playerBurnOut.BC = burnOut;
		playerBurnOut.WheelsToSpin = player.GetComponent<ShowRoomDisplay> ().MyTires;
		// Three objects here are named Smoke (player, enemy, SkidMark); Find("Smoke") returns the
		// first active one in creation order, the player's, so a path such as Enemy/Smoke reaches
		// another.
		player.AddComponent<ShoeSkid> ().Smoke = Smoke ("Smoke", player);
		GameObject enemy = Car ("Enemy", 2, 4, "Paint");
		EnemyBurnOut enemyBurnOut = enemy.AddComponent<EnemyBurnOut> ();
		enemyBurnOut.Smoke = Smoke ("Smoke", enemy);
		enemyBurnOut.WheelsToSpin = enemy.GetComponent<ShowRoomDisplay> ().MyTires;
		burnOut.GasPaddle = Obj ("GasPaddle");
		GasPaddle paddle = burnOut.GasPaddle.AddComponent<GasPaddle> ();
		paddle.PB = playerBurnOut;
		paddle.StartBurnOutText = Label ("Hint", "Hold the gas for a burnout").gameObject;
		GameObject skid = Obj ("SkidMark");
		skid.AddComponent<SkidBehaviour> ().Smoke = Smoke ("Smoke", skid);
		GameObject animation = Obj ("BurnOutAnimation");
		BurnOutAniation frames = animation.AddComponent<BurnOutAniation> ();
		// The animation's sprite sits on the same object as BurnOutAniation.
		frames.AnimTexture = animation.AddComponent<UISprite> ();
		frames.Anims = Textures ("BurnOutFrame", 4);
	}

	static void Race ()
	{
		Camera ();
		GameObject player = Car ("Car1", -2, 0, "Paint");
		// Drivetrain must be on each car by the time Awake runs, because CarController.Awake
		// fetches it with GetComponent; the builder adds all components before any Awake.
		player.AddComponent<Drivetrain> ();
		AxisCarController car = player.AddComponent<AxisCarController> ();
		player.AddComponent<Collider> ();
		GameObject enemy = Car ("Enemy", 2, 0, "Paint");
		enemy.tag = "EnemyCar";
		enemy.AddComponent<Drivetrain> ();
		// AutoCarController.Start looks up the AutoAxisCarController on the same object, so both
		// must sit on the enemy.
		enemy.AddComponent<AutoAxisCarController> ().IsAutoCar = true;
		enemy.AddComponent<AutoCarController> ();
		enemy.AddComponent<Collider> ();
		Smoke ("SmokePos", enemy);

		GameManager manager = Obj ("GameManager").AddComponent<GameManager> ();
		manager.TimerLabel = Label ("Timer", "");
		manager.Accelerator = Obj ("Accelerator", null, false);
		manager.Accelerator.AddComponent<GasPaddle> ();
		manager.C1Representative = Obj ("EnemyMarker");
		manager.C2Representative = Obj ("PlayerMarker");
		manager.Car2 = player;
		Obj ("Intro").AddComponent<IntroHelper> ();
		GameObject countdown = Obj ("Countdown");
		countdown.AddComponent<UISprite> ();
		countdown.AddComponent<Go321> ();
		Obj ("Panel");

		// DB groups the shift and brake buttons; GameEndDector receives it as DB.
		GameObject buttons = Obj ("DB");
		ShiftController shift = Obj ("Shift", buttons).AddComponent<ShiftController> ();
		shift.Car = car;
		shift.PerfectShift = Obj ("PerfectShift");
		shift.PerfectShift.AddComponent<UISprite> ().spriteName = "PerfectShift";
		shift.PerfectShift.AddComponent<ShiftAnimation> ();
		// Taken out of the scene, PerfectShift is a template: each perfect shift instantiates an
		// active copy named PerfectShift(Clone).
		shift.PerfectShift.KeepOutOfScene ();
		BreakGamePlay brake = Obj ("Brake", buttons).AddComponent<BreakGamePlay> ();
		brake.car = car;
		// The brake shares the player's tire array with ShowRoomDisplay.
		brake.WheelsToSpin = player.GetComponent<ShowRoomDisplay> ().MyTires;

		GameObject finish = Obj ("Finish");
		// The finish line lies 400 along +z from the start, the direction in which CarController
		// moves the cars.
		finish.transform.position = new Vector3 (0, 0, 400);
		finish.AddComponent<Collider> ().isTrigger = true;
		GameObject results = Obj ("Results", null, false);
		GameEnd end = finish.AddComponent<GameEnd> ();
		GameEndDector detector = finish.AddComponent<GameEndDector> ();
		// GameEnd and GameEndDector on the finish object share one manager, one results panel and
		// the same three labels; the panel starts inactive, so its labels stay hidden until it is
		// shown.
		end.GM = detector.GM = manager;
		end.WinLosePanel = detector.WinLosePanel = results;
		end.WinLoseLabel = detector.WinLoseLabel = Label ("WinLose", "", results);
		end.WinnerTimerLabel = detector.WinnerTimerLabel = Label ("WinnerTime", "", results);
		end.LoserTimerLabel = detector.LoserTimerLabel = Label ("LoserTime", "", results);
		end.WinText = Label ("WinText", "The quarter mile is yours", null, false).gameObject;
		end.LoseText = Label ("LoseText", "Beaten at the line", null, false).gameObject;
		detector.PerfectShiftsLabel = Label ("PerfectShifts", "", results);
		detector.MaxSpeedLabel = Label ("MaxSpeed", "", results);
		detector.DB = buttons;
		detector.SC = shift;
		detector.EndParticle = Obj ("EndParticle", null, false);
		detector.EndParticle.AddComponent<ParticleEmitter> ();
		detector.Winsound = Clip ("WinSound");
		detector.LoseSound = Clip ("LoseSound");
	}

	static void PowerUps ()
	{
		Camera ();
		GameObject store = Obj ("PowerUps");
		store.tag = "PUC";
		PowerUpController controller = store.AddComponent<PowerUpController> ();
		controller.MainSound = Clip ("MainSound");
		controller.Price = Label ("Cash", "");
		controller.Notify = Obj ("Notification", null, false).AddComponent<Notification> ();
		controller.Notify.MyLabel = controller.Notify.gameObject.AddComponent<UILabel> ();
		controller.Cars = new GameObject[6];
		controller.itemInList = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			// Six hidden cars at the origin, tagged Car; Car3's paints are Car3Stripe0 to
			// Car3Stripe3. Their list buttons are kept out of the scene as templates.
			controller.Cars [i] = Car ("Car" + (i + 1), 0, 0, "Car" + (i + 1) + "Stripe", false);
			controller.Cars [i].tag = "Car";
			controller.itemInList [i] = Label ("Car" + (i + 1) + "Button", "Car " + (i + 1)).gameObject;
			controller.itemInList [i].AddComponent<POWERUpSelectionController> ();
			controller.itemInList [i].KeepOutOfScene ();
		}
		Texture2D[][] strips = Array.ConvertAll (controller.Cars, c => c.GetComponent<ShowRoomDisplay> ().MyTexts);
		// Each CarNStrips is the same array as that car's ShowRoomDisplay.MyTexts.
		controller.Car1Strips = strips [0];
		controller.Car2Strips = strips [1];
		controller.Car3Strips = strips [2];
		controller.Car4Strips = strips [3];
		controller.Car5Strips = strips [4];
		controller.Car6Strips = strips [5];

		// Touching one button hides the buy buttons of the others.
		List<POWERUpSelectionController> items = new List<POWERUpSelectionController> ();
		List<GameObject> buyButtons = new List<GameObject> ();
		// Builds eight buttons, Stripe1 to Stripe4 then Eng1 to Eng4, each with a hidden Purchse
		// child holding a NameChange and a BUY $100 label.
		foreach (string item in new[] { "Stripe", "Eng" })
			for (int i = 1; i <= 4; i++) {
				GameObject button = Obj (item + i);
				items.Add (button.AddComponent<POWERUpSelectionController> ());
				GameObject buy = Obj ("Purchse", button, false);
				buy.AddComponent<NameChange> ();
				Label ("Label", "BUY $100", buy);
				buyButtons.Add (buy);
			}
		// Each item gets the seven buy buttons other than its own Purchse child.
		foreach (POWERUpSelectionController item in items)
			item.Others = buyButtons.FindAll (b => b != item.transform.FindChild ("Purchse").gameObject).ToArray ();
		// The car list buttons have no Purchse child, so each gets all eight.
		foreach (GameObject button in controller.itemInList)
			button.GetComponent<POWERUpSelectionController> ().Others = buyButtons.ToArray ();
		controller.CarsStrips = new UITexture[4];
		// The Stripe buttons come first in items, so indices 0 to 3 put one UITexture under each
		// of Stripe1 to Stripe4.
		for (int i = 0; i < 4; i++)
			controller.CarsStrips [i] = Obj ("Strip", items [i].gameObject).AddComponent<UITexture> ();

		GameObject view = Obj ("ScrollView");
		view.transform.localPosition = new Vector3 (-130, 0, 0);
		view.AddComponent<UIScrollView> ();
		controller.itemParent = Obj ("List", view).transform;
		// Next and Previous both move the same UIScrollView, which starts 130 to the left.
		Obj ("Next").AddComponent<ScrollButtons> ().SCV = view.GetComponent<UIScrollView> ();
		Obj ("Previous").AddComponent<ScrollButtons> ().SCV = view.GetComponent<UIScrollView> ();

		StoreManager cashStore = Obj ("Store").AddComponent<StoreManager> ();
		cashStore.GetPanel = Label ("GetPanel", "Get more cash").gameObject;
		cashStore.BuyPanel = Label ("BuyPanel", "1000, 4000 or 10000 cash", null, false).gameObject;
		// The cash store shares the notification and the cash label with the power-up controller.
		cashStore.Notify = controller.Notify;
		cashStore.Price = controller.Price;
		cashStore.BE = Obj ("Billing").AddComponent<BillingExample> ();
	}

	static void MyCars ()
	{
		Camera ();
		Car ("Car1", 0, 0, "Paint");
		Obj ("Back").AddComponent<Help> ();
	}

	static void Stats ()
	{
		Camera ();
		GameObject stats = Obj ("Stats");
		StatsController controller = stats.AddComponent<StatsController> ();
		controller.RacesWon = Label ("RacesWon", "", stats);
		controller.PerfectShifts = Label ("PerfectShifts", "", stats);
		controller.BestPoints = Label ("BestPoints", "", stats);
		controller.BestSpeed = Label ("BestSpeed", "", stats);
		controller.BestTime = Label ("BestTime", "", stats);
		controller.TotalCash = Label ("TotalCash", "", stats);
		controller.Upgrades = Label ("Upgrades", "", stats);
	}

	static void RaceTracks ()
	{
		Camera ();
		TrackController tracks = Obj ("Tracks").AddComponent<TrackController> ();
		tracks.MainSound = Clip ("MainSound");
		tracks.TracksToDisplay = new GameObject[3];
		// Only Track1 starts active.
		for (int i = 0; i < 3; i++)
			tracks.TracksToDisplay [i] = Label ("Track" + (i + 1), "Track " + (i + 1), null, i == 0).gameObject;
	}
}
