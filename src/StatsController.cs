/*
 * Fills the stats screen labels once from PlayerPrefs, showing zero for any missing value; Back
 * returns to the "Main" scene.
 */
using UnityEngine;

public class StatsController : MonoBehaviour {

	public UILabel RacesWon;
	public UILabel PerfectShifts;
	public UILabel BestPoints;
	public UILabel BestSpeed;
	public UILabel BestTime;
	public UILabel TotalCash;
	public UILabel Upgrades;



	// Use this for initialization
	void Start () {
		RacesWon.text = string.Empty + PlayerPrefs.GetInt ("RacesWon",0);
		PerfectShifts.text = string.Empty + PlayerPrefs.GetInt ("PerfectShifts",0);
		BestPoints.text = string.Empty + PlayerPrefs.GetInt ("BestPoints",0);
		BestSpeed.text = PlayerPrefs.GetFloat ("BestSpeed",0).ToString ("F0") + " MPH";
		// F3 keeps three decimals, so a saved 12.3456 shows as 12.346.
		BestTime.text = string.Empty + PlayerPrefs.GetFloat ("GameTimer",0f).ToString ("F3");
		TotalCash.text = string.Empty + PlayerPrefs.GetFloat ("TotalCash",0);

		string activeCar = PlayerPrefs.GetString ("SelectedCar", "Car1");

		// Upgrades are stored per car, e.g. "Car1Upgrade" when no car has been selected yet.
		activeCar += "Upgrade"; 

		Upgrades.text = string.Empty + PlayerPrefs.GetInt (activeCar,0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Back()
	{
		Application.LoadLevel ("Main");
	}
}
