using UnityEngine;

public class AutoCarController : MonoBehaviour {
	public float ShiftRPM = 5600;
	AutoAxisCarController car;

	void Start () {
		car = GetComponent<AutoAxisCarController> ();
		Constant.AutoTargetGear = 2;
	}
	
	// Shifts up by itself once the engine reaches the shift point.
	void Update () {
		if (Constant.IsGameStarted && car.drivetrain.rpm >= ShiftRPM && Constant.AutoTargetGear < car.drivetrain.topGear) {
			Constant.AutoTargetGear++;
		}
	}

	public void StoptheCar () {
		car.autoThrottle = 0;
		car.autoBrakeInput = 1;
	}
}
