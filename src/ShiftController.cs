/*
 * Handles the player's shift button: each click during the race raises the shared target gear, and
 * a shift at 90% of maxRPM or more counts as perfect, earning 10 points and a copy of
 * PerfectShift. It also keeps the race's top speed for the results.
 */
using UnityEngine;

public class ShiftController : MonoBehaviour {
	public AxisCarController Car;
	public GameObject PerfectShift;
	int points;
	int perfectShifts;
	float maxSpeed;

	void Start () {
		Constant.CurrentTargetGear = 2;
	}
	
	// Best speed of the race in MPH.
	void Update () {
		// 2.237 turns metres per second into miles per hour: 30 gives about 67.1.
		if (Car.drivetrain.speed * 2.237f > maxSpeed) {
			maxSpeed = Car.drivetrain.speed * 2.237f;
		}
	}

	void OnClick () {
		if (!Constant.IsGameStarted || Constant.CurrentTargetGear >= Car.drivetrain.topGear) {
			return;
		}
		// A shift near the red line is a perfect shift.
		if (Car.drivetrain.rpm >= Car.drivetrain.maxRPM * 0.9f) {
			perfectShifts++;
			points += 10;
			Instantiate (PerfectShift);
		}
		Constant.CurrentTargetGear++;
	}

	public int GetPoint () {
		return points;
	}

	/// <summary>
	/// Points are always stored, but BestPoints is raised only by a higher score.
	/// </summary>
	public void SetPoint (int p) {
		points = p;
		if (p > PlayerPrefs.GetInt ("BestPoints", 0)) {
			PlayerPrefs.SetInt ("BestPoints", p);
		}
	}

	public int PerfectShifts () {
		return perfectShifts;
	}

	public float MaxSpeed () {
		return maxSpeed;
	}
}
