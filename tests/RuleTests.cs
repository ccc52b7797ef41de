/*
 * The rules that play depends on, tested on their edge cases: refusal for short cash, free
 * reselection of owned stripes, the showroom list, early and top-gear shifts, saved bests that
 * must not drop, the paid billing path, and a longer intro. Chosen counts the "Choosen" stripe
 * marks so a test can prove only one remains.
 */
using UnityEngine;
using Xunit;

// The rules, branches and error paths that play rests on.
public class RuleTests : Play
{
	/// <summary>
	/// Keys read "Car", then the car number, then the stripe; Car23 is car 2, stripe 3, and 24 keys
	/// are counted.
	/// </summary>
	static int Chosen ()
	{
		int count = 0;
		for (int car = 1; car <= 6; car++)
			for (int stripe = 0; stripe < 4; stripe++)
				if (PlayerPrefs.GetString ("Car" + car + stripe) == "Choosen")
					count++;
		return count;
	}

	[Fact]
	public void BuyStripeRefusesShortCashAndReselectsOwnedStripesForFree ()
	{
		PlayerPrefs.SetFloat ("TotalCash", 50);
		PlayerPrefs.SetString ("Car10", "Choosen");
		PlayerPrefs.SetString ("Car12", "Purchased");
		PlayerPrefs.SetString ("Car23", "Choosen");
		Open ("PowerUps");
		// Stripe2 (key Car11) costs 100 against 50 cash, so buying it only shows the notice and
		// writes nothing.
		Send ("Stripe2", "Ontouched");
		Send ("PowerUps", "BuyStripe");
		Assert.Equal ("Less   Cash", Text ("Notification"));
		Assert.Equal ("", PlayerPrefs.GetString ("Car11"));
		Assert.Equal ("", PlayerPrefs.GetString ("SelectedCar"));
		// Stripe3 maps to the already purchased Car12, so its label offers Select instead of a
		// price.
		Send ("Stripe3", "Ontouched");
		Assert.Equal ("Select", Text ("Stripe3/Purchse/Label"));
		// Reselecting is free. It marks Car12 chosen and turns every other chosen mark, Car23 on
		// another car and Car10 included, back to purchased or off, leaving one.
		Send ("PowerUps", "BuyStripe");
		Assert.Equal (50, PlayerPrefs.GetFloat ("TotalCash"));
		Assert.Equal (2, PlayerPrefs.GetInt ("MyColour"));
		Assert.Equal ("Choosen", PlayerPrefs.GetString ("Car12"));
		Assert.Equal ("Purchased", PlayerPrefs.GetString ("Car23"));
		Assert.Equal (1, Chosen ());
	}

	[Fact]
	public void ShowroomListsOnlyOwnedCars240Apart ()
	{
		PlayerPrefs.SetString ("InCollectionCar1", "True");
		PlayerPrefs.SetString ("InCollectionCar3", "True");
		Open ("PowerUps");
		// Only owned cars are listed, placed 240 apart, so Car3 takes the slot after Car1.
		Assert.Equal (0, Find ("ScrollView/List/Car1").transform.localPosition.x);
		Assert.Equal (240, Find ("ScrollView/List/Car3").transform.localPosition.x);
		Assert.Null (Find ("ScrollView/List/Car2"));
		Send ("ScrollView/List/Car3", "Ontouched");
		PowerUpController controller = Find ("PowerUps").GetComponent<PowerUpController> ();
		// Touching Car3 activates controller entry 2, a zero-based index, and hides car 1's entry.
		Assert.True (controller.Cars [2].activeSelf);
		Assert.False (controller.Cars [0].activeSelf);
	}

	[Fact]
	public void EarlyShiftScoresNothingAndTopGearIsTheLast ()
	{
		Open ("0");
		ShiftController shift = Find ("DB/Shift").GetComponent<ShiftController> ();
		// Before the race has started, a shift click leaves the gear at 2.
		Send ("DB/Shift", "OnClick");
		Assert.Equal (2, Constant.CurrentTargetGear);
		// 8.1 s after Open the race is running, but a shift this early is not perfect: it scores
		// nothing and spawns no label.
		Wait (8.1f);
		Send ("DB/Shift", "OnClick");
		Wait (PlayerLoop.step);
		Assert.Equal (3, Constant.CurrentTargetGear);
		Assert.Equal (0, shift.PerfectShifts ());
		Assert.Equal (0, shift.GetPoint ());
		Assert.Null (Find ("Panel/PerfectShift(Clone)"));
		// Gear 7 is the top, so a further click leaves it unchanged.
		Constant.CurrentTargetGear = 7;
		Send ("DB/Shift", "OnClick");
		Assert.Equal (7, Constant.CurrentTargetGear);
	}

	[Fact]
	public void FinishAddsShiftsAcrossRacesAndKeepsUnbeatenBests ()
	{
		PlayerPrefs.SetInt ("PerfectShifts", 3);
		PlayerPrefs.SetInt ("BestPoints", 999);
		PlayerPrefs.SetFloat ("BestSpeed", 500);
		Race (true);
		// The race's 5 perfect shifts are added to the 3 already saved, while the higher saved
		// points and speed are kept.
		Assert.Equal (8, PlayerPrefs.GetInt ("PerfectShifts"));
		Assert.Equal (999, PlayerPrefs.GetInt ("BestPoints"));
		Assert.Equal (500, PlayerPrefs.GetFloat ("BestSpeed"));
	}

	[Fact]
	public void PaidPacksGrantCashAndTurnAdsOff ()
	{
		Open ("PowerUps");
		// The billing flag is shared state, so finally resets it for the tests that follow.
		Billing.AnswersPaid = true;
		try {
			Send ("Store", "RemoveAds");
			Wait (PlayerLoop.step);
			Assert.Equal (1, PlayerPrefs.GetInt ("RemoveAds"));
			Assert.Equal (0, PlayerPrefs.GetFloat ("TotalCash"));
			Assert.Null (Find ("Notification"));
			string[] packs = { "Purchase_0", "Purchase_1", "Purchase_2" };
			float[] cash = { 1000, 5000, 15000 };
			for (int i = 0; i < 3; i++) {
				// The ads flag is cleared before each pack, so each one shows that a pack turns
				// ads off by itself.
				PlayerPrefs.SetInt ("RemoveAds", 0);
				Send ("Store", packs [i]);
				Wait (PlayerLoop.step);
				Assert.Equal (cash [i], PlayerPrefs.GetFloat ("TotalCash"));
				Assert.Equal (cash [i].ToString ("F0"), Text ("Cash"));
				Assert.Equal ("Purchased", Text ("Notification"));
				Assert.Equal (1, PlayerPrefs.GetInt ("RemoveAds"));
			}
		} finally {
			Billing.AnswersPaid = false;
		}
	}

	[Fact]
	public void CountdownWaitsForALongerIntro ()
	{
		Application.LoadLevel ("0");
		// Wait(0) applies the scene switch without playing a frame, so no Start has run before the
		// intro length is raised to 6.
		Wait (0);
		Find ("Intro").GetComponent<IntroHelper> ().IntroLength = 6;
		Wait (5.5f);
		// At 5.5 s the countdown has not begun; by 6.1 s it shows "0".
		Assert.Null (Find ("Countdown").GetComponent<UISprite> ().spriteName);
		Wait (0.6f);
		Assert.Equal ("0", Find ("Countdown").GetComponent<UISprite> ().spriteName);
	}
}
