/*
 * Each test drives the game's scenes the way a player would, using Play's helpers. Open loads a
 * scene and plays 0.1 s, which is six frames of 1/64 s. Send delivers a message to the object at a
 * path, Wait plays the rounded number of frames, and Logged returns what was written to the error
 * stream, where the sound and URL lines are checked. Preferences and Constant flags start cleared
 * in the Play constructor. What one scene saves is read back by the scenes opened after it.
 */
using UnityEngine;
using Xunit;

// One test for each thing the game offers a player, played through its scenes.
public class GameTests : Play
{
	[Fact]
	public void MainMenuOwnsTheFirstCarAndOpensEachScreen ()
	{
		Open ("Main");
		// On cleared preferences, opening Main alone marks car 1 as owned and its stripe 0 (key
		// Car10) as chosen.
		Assert.Equal ("True", PlayerPrefs.GetString ("InCollectionCar1"));
		Assert.Equal ("Choosen", PlayerPrefs.GetString ("Car10"));
		Assert.Equal (new[] { 1280, 800 }, new[] { Screen.width, Screen.height });
		// Each row pairs a menu message with the scene name it should load; the race scene is
		// named "0".
		string[,] screens = { { "RaceNow", "0" }, { "PowerUp", "PowerUps" }, { "MyCars", "MyCars" }, { "Stats", "Stats" }, { "RaceTracks", "RaceTracks" } };
		for (int i = 0; i < screens.GetLength (0); i++) {
			// Main is reopened each time because the previous pass left another scene loaded.
			Open ("Main");
			Send ("Menu", screens [i, 0]);
			// The message itself shows the loading picture and hides the buttons before any frame
			// is played.
			Assert.NotNull (Find ("Loading/LoadingPicture"));
			Assert.Null (Find ("RaceNowButton"));
			// Wait(0) plays no frames, only Run's Application.SwitchScene call, so the level name
			// checked next comes from that call and not from any Update.
			Wait (0);
			Assert.Equal (screens [i, 1], Application.loadedLevelName);
		}
		Open ("Main");
		Send ("Menu", "Adios");
		Assert.NotNull (Find ("ExitPanel"));
		Assert.Null (Find ("AdiosButton"));
		Send ("Menu", "NoQuit");
		Assert.Null (Find ("ExitPanel"));
		Assert.NotNull (Find ("AdiosButton"));
		// Only the OpenURL line's https prefix is checked, not the full link.
		Assert.Contains ("OpenURL https://", Logged (() => Send ("Menu", "Rate")));
		Send ("Menu", "YesQuit");
		Assert.True (Application.isQuitting);
	}

	[Fact]
	public void BurnoutRollsTheCarsAndOpensTheRace ()
	{
		Open ("0_Burn");
		GameObject enemy = Find ("Enemy"), player = Find ("Car1");
		// The enemy's body texture follows the colour number the scene stored under
		// EnemyCarColour.
		Assert.Equal ("Paint" + PlayerPrefs.GetInt ("EnemyCarColour", -1), Paint ("Enemy/Body"));
		Assert.True (Find ("Enemy/Smoke/Particles").GetComponent<ParticleEmitter> ().emit);
		string sound = Logged (() => {
			Send ("GasPaddle", "OnPress", true);
			// Half a second is 32 frames of holding the gas.
			Wait (0.5f);
		});
		Assert.Contains ("Sound EngineBurnOut", sound);
		Assert.Null (Find ("Hint"));
		Assert.NotEqual (0, Find ("Car1/TireFL").transform.rotation.x);
		Assert.True (player.transform.position.z > 10 && enemy.transform.position.z > 10);
		// Releasing the gas switches to the idle sound, and the 32 frames that follow leave the
		// player's z unchanged.
		sound = Logged (() => Send ("GasPaddle", "OnPress", false));
		Assert.Contains ("Sound EngineIdle", sound);
		float z = player.transform.position.z;
		Wait (0.5f);
		Assert.Equal (z, player.transform.position.z);
		Send ("GasPaddle", "OnPress", true);
		// 2.2 s rounds to 141 frames. By then the burnout has ended with the car back at z 4 or
		// less, but the scene only moves on to "0" after one more second.
		Wait (2.2f);
		Assert.True (player.transform.position.z <= 4);
		Assert.True (EnemyBurnOut.EnemyDone);
		Assert.Null (Find ("GasPaddle"));
		Assert.False (Constant.IsBurnoutStatus);
		Assert.Equal ("0_Burn", Application.loadedLevelName);
		Wait (1);
		Assert.Equal ("0", Application.loadedLevelName);
	}

	[Fact]
	public void RaceCountsDownAndRunsWithShiftsAndBrake ()
	{
		Open ("0");
		// After 0.1 s from Open plus 3 s of waiting, the countdown sprite shows "0" and then steps
		// up once a second to "4", and the race is not yet started.
		Wait (3);
		for (int i = 0; i <= 4; i++) {
			Assert.Equal (i.ToString (), Find ("Countdown").GetComponent<UISprite> ().spriteName);
			Assert.False (Constant.IsGameStarted);
			Wait (1);
		}
		Assert.True (Constant.IsGameStarted);
		Assert.Null (Find ("Countdown"));
		Wait (0.5f);
		Assert.NotEqual ("", Text ("Timer"));
		Assert.NotNull (Find ("Accelerator"));
		Assert.True (Find ("Enemy").transform.position.z > 0);
		// The player marker's x is -800 plus 3.8 times the car's z, to three decimals; a car at z
		// 10 puts it at -762.
		Assert.Equal (-800 + Find ("Car1").transform.position.z * 3.8f, Find ("PlayerMarker").transform.localPosition.x, 3);
		Assert.True (Find ("EnemyMarker").transform.localPosition.x > -800);
		Assert.True (Constant.AutoTargetGear > 2);
		Assert.NotEqual (0, Find ("Car1/TireFL").transform.rotation.x);

		ShiftController shift = Find ("DB/Shift").GetComponent<ShiftController> ();
		Send ("DB/Shift", "OnClick");
		// One frame lets the click's effect settle. A shift made at this moment counts as perfect
		// and is worth 10 points.
		Wait (PlayerLoop.step);
		Assert.Equal (3, Constant.CurrentTargetGear);
		Assert.Equal (1, shift.PerfectShifts ());
		Assert.Equal (10, shift.GetPoint ());
		// The cloned PerfectShift label is held so its rise above y 520 can be checked half a
		// second later.
		Transform rising = Find ("Panel/PerfectShift(Clone)").transform;
		Wait (0.5f);
		Assert.True (rising.localPosition.y > 520);

		Drivetrain car = Find ("Car1").GetComponent<Drivetrain> ();
		Send ("DB/Brake", "OnPress", true);
		float speed = car.speed;
		// 0.2 s is 13 frames of braking, enough to lower the speed read before them.
		Wait (0.2f);
		Assert.True (car.speed < speed);
	}

	[Fact]
	public void WinningScoresTheRaceOnce ()
	{
		// Race(true) shifts whenever rpm reaches 95% of its maximum and returns once a car crosses
		// and IsGameStarted goes false.
		string sound = Logged (() => Race (true));
		GameManager manager = Find ("GameManager").GetComponent<GameManager> ();
		GameEndDector end = Find ("Finish").GetComponent<GameEndDector> ();
		// The race time is read before any further waiting, so later frames cannot change the
		// expected values.
		float time = manager.Gametimer ();
		Assert.Contains ("Sound WinSound", sound);
		Assert.Equal ("You Win", end.WinLoseLabel.text);
		Assert.NotNull (Find ("WinText"));
		Assert.NotNull (Find ("EndParticle"));
		Assert.Null (Find ("DB"));
		Assert.Equal (time.ToString ("F3"), end.WinnerTimerLabel.text);
		Assert.Equal ("5", end.PerfectShiftsLabel.text);
		// The label is 60 times 2.237, that is 134.22, rounded; the same product is what BestSpeed
		// saves below.
		Assert.Equal ("134 MPH", end.MaxSpeedLabel.text);
		// Points are 50 plus 100 divided by the race time, rounded up; a 12.5 s race gives 50 + 8
		// = 58.
		int points = 50 + Mathf.CeilToInt (100 / time);
		Assert.Equal (points, end.SC.GetPoint ());
		Assert.Null (Find ("Results"));
		// The results panel appears only after two more seconds.
		Wait (2);
		Assert.NotNull (Find ("Results"));
		// The enemy has crossed too by now: nothing is counted twice.
		Assert.True (Find ("Enemy").transform.position.z > 400);
		Assert.True (float.Parse (end.LoserTimerLabel.text) > time);
		Assert.Equal (1, PlayerPrefs.GetInt ("RacesWon"));
		Assert.Equal (5, PlayerPrefs.GetInt ("PerfectShifts"));
		Assert.Equal (points, PlayerPrefs.GetInt ("BestPoints"));
		Assert.Equal (60 * 2.237f, PlayerPrefs.GetFloat ("BestSpeed"), 3);
		Assert.Equal (points, end.SC.GetPoint ());
		// Leaving through Next returns to Main and puts the target gear back to 2.
		Send ("Finish", "NextPressed");
		Wait (0);
		Assert.Equal ("Main", Application.loadedLevelName);
		Assert.Equal (2, Constant.CurrentTargetGear);
	}

	[Fact]
	public void LosingStopsTheEnemyAndScoresNothing ()
	{
		// Race(false) never shifts, so the enemy reaches the line first.
		string sound = Logged (() => Race (false));
		GameEndDector end = Find ("Finish").GetComponent<GameEndDector> ();
		AutoAxisCarController enemy = Find ("Enemy").GetComponent<AutoAxisCarController> ();
		Assert.Contains ("Sound LoseSound", sound);
		Assert.Equal ("You Lose", end.WinLoseLabel.text);
		Assert.NotNull (Find ("LoseText"));
		Assert.Equal (0, end.SC.GetPoint ());
		// The enemy keeps full throttle for about half a second after crossing, then releases it
		// and brakes.
		Wait (0.5f);
		Assert.Equal (1, enemy.autoThrottle);
		Wait (0.2f);
		Assert.Equal (0, enemy.autoThrottle);
		Assert.Equal (1, enemy.autoBrakeInput);
		// The results panel is shown after 2.2 s in all, and nothing is saved for a lost race.
		Wait (1.5f);
		Assert.NotNull (Find ("Results"));
		Assert.Equal (0, PlayerPrefs.GetInt ("RacesWon"));
		Assert.Equal (0, PlayerPrefs.GetInt ("BestPoints"));
	}

	[Fact]
	public void ShowroomPaintsAndBuysAStripe ()
	{
		// 150 is enough for exactly one 100 stripe.
		PlayerPrefs.SetFloat ("TotalCash", 150);
		Open ("Main");
		Send ("Menu", "PowerUp");
		Wait (0.1f);
		Assert.Equal ("150", Text ("Cash"));
		Send ("ScrollView/List/Car1", "Ontouched");
		Assert.Equal ("Choosen", Find ("Stripe1").transform.FindChild ("Purchse").FindChild ("Label").GetComponent<UILabel> ().text);
		// The Stripe2 slot holds stripe index 1, key Car11, whose texture is named Car1Stripe1.
		Assert.Equal ("Car1Stripe1", Find ("Stripe2/Strip").GetComponent<UITexture> ().mainTexture.name);
		Send ("Stripe2", "Ontouched");
		Assert.Equal ("Car1Stripe1", Paint ("Car1/Body/Surface"));
		Assert.Equal ("BUY $100", Text ("Stripe2/Purchse/Label"));
		Send ("PowerUps", "BuyStripe");
		// Both the store message and the button click are sent, yet cash falls only once, from 150
		// to 50.
		Send ("Stripe2/Purchse", "OnClick");
		Assert.Equal ("50", Text ("Cash"));
		Assert.Equal ("Purchased", Text ("Notification"));
		Assert.Equal ("Choosen", Text ("Stripe2/Purchse/Label"));
		Assert.Equal ("Choosen", PlayerPrefs.GetString ("Car11"));
		Assert.Equal (1, PlayerPrefs.GetInt ("MyColour"));
		Assert.Equal ("Car1", PlayerPrefs.GetString ("SelectedCar"));
		Send ("Eng1", "Ontouched");
		Assert.Equal ("BUY $100", Text ("Eng1/Purchse/Label"));
		// After the engine is touched, Find no longer reaches the stripe's purchase button.
		Assert.Null (Find ("Stripe2/Purchse"));
		Send ("Next", "OnPress", true);
		// Holding Next for one frame moves the list to -55, and holding Previous for one frame
		// then moves it to -130.
		Wait (PlayerLoop.step);
		Assert.Equal (-55, Find ("ScrollView").transform.localPosition.x);
		Send ("Next", "OnPress", false);
		Send ("Previous", "OnPress", true);
		Wait (PlayerLoop.step);
		Assert.Equal (-130, Find ("ScrollView").transform.localPosition.x);
		Send ("PowerUps", "Play");
		Wait (0);
		Assert.Equal ("0", Application.loadedLevelName);
		Open ("PowerUps");
		Send ("PowerUps", "Back");
		Wait (0);
		Assert.Equal ("Main", Application.loadedLevelName);
	}

	[Fact]
	public void CashStoreSwapsPanelsAndGrantsNothingUnpaid ()
	{
		Open ("PowerUps");
		Send ("Store", "OpenBuyPanel");
		Assert.NotNull (Find ("BuyPanel"));
		Assert.Null (Find ("GetPanel"));
		Send ("Store", "closeBuyPanel");
		Assert.NotNull (Find ("GetPanel"));
		Assert.Null (Find ("BuyPanel"));
		foreach (string purchase in new[] { "Purchase_0", "Purchase_1", "Purchase_2", "RemoveAds" })
			Send ("Store", purchase);
		// Without a paid answer from billing, even a frame after all four purchases, neither cash
		// nor the ads flag changes and no notification appears.
		Wait (PlayerLoop.step);
		Assert.Equal (0, PlayerPrefs.GetFloat ("TotalCash"));
		Assert.Equal (0, PlayerPrefs.GetInt ("RemoveAds"));
		Assert.Null (Find ("Notification"));
	}

	[Fact]
	public void MyCarsTurnsTheCarAndPaintsTheRaceCar ()
	{
		Open ("Main");
		Send ("Menu", "MyCars");
		Wait (0.1f);
		Transform car = Find ("Car1").transform;
		float y = car.rotation.y;
		Wait (0.5f);
		// Half a second is 32 frames, and at 0.8 per frame the car turns 25.6.
		Assert.Equal (y + 32 * 0.8f, car.rotation.y, 3);
		for (int i = 1; i <= 4; i++)
			Send ("Car1", "NextColour");
		Assert.Equal ("Paint0", Paint ("Car1/Body/Surface"));
		Send ("Car1", "NextColour");
		Assert.Equal ("Paint1", Paint ("Car1/Body/Surface"));
		Assert.Equal (1, PlayerPrefs.GetInt ("MyColour"));
		Send ("Back", "Back");
		Wait (0);
		Assert.Equal ("Main", Application.loadedLevelName);
		Open ("0_Burn");
		Assert.Equal ("Paint1", Paint ("Car1/Body/Surface"));
		Open ("0");
		Assert.Equal ("Paint1", Paint ("Car1/Body/Surface"));
	}

	[Fact]
	public void StatsShowTheSavedTotals ()
	{
		PlayerPrefs.SetInt ("RacesWon", 3);
		PlayerPrefs.SetFloat ("BestSpeed", 123.6f);
		PlayerPrefs.SetFloat ("GameTimer", 9.8f);
		PlayerPrefs.SetFloat ("TotalCash", 250);
		PlayerPrefs.SetInt ("Car1Upgrade", 2);
		Open ("Main");
		Send ("Menu", "Stats");
		Wait (0.1f);
		Assert.Equal ("3", Text ("Stats/RacesWon"));
		Assert.Equal ("0", Text ("Stats/PerfectShifts"));
		Assert.Equal ("0", Text ("Stats/BestPoints"));
		// The saved 123.6 is shown rounded as 124 MPH, and the unset totals show 0.
		Assert.Equal ("124 MPH", Text ("Stats/BestSpeed"));
		Assert.Equal ("9.800", Text ("Stats/BestTime"));
		Assert.Equal ("250", Text ("Stats/TotalCash"));
		Assert.Equal ("2", Text ("Stats/Upgrades"));
		Send ("Stats", "Back");
		Wait (0);
		Assert.Equal ("Main", Application.loadedLevelName);
	}

	[Fact]
	public void RaceTracksWrapBothWaysAndSaveTheChoice ()
	{
		Open ("Main");
		Send ("Menu", "RaceTracks");
		Wait (0.1f);
		// Stepping back from Track1 wraps to Track3, and stepping forward from Track3 wraps back
		// to Track1.
		Send ("Tracks", "Previous");
		Assert.NotNull (Find ("Track3"));
		Assert.Null (Find ("Track1"));
		Send ("Tracks", "Next");
		Assert.NotNull (Find ("Track1"));
		Assert.Null (Find ("Track3"));
		Send ("Tracks", "Next");
		Send ("Tracks", "Next");
		Send ("Tracks", "Next");
		// Three steps forward come back to Track1, so the list cycles through three tracks.
		Assert.NotNull (Find ("Track1"));
		Send ("Tracks", "Next");
		// The track one step past Track1 is saved as SelectedTrack 1.
		Send ("Tracks", "Select");
		Wait (0);
		Assert.Equal (1, PlayerPrefs.GetInt ("SelectedTrack"));
		Assert.Equal ("Main", Application.loadedLevelName);
		Open ("RaceTracks");
		Send ("Tracks", "Back");
		Wait (0);
		Assert.Equal ("Main", Application.loadedLevelName);
	}
}
