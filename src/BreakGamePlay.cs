/*
 * Relays press and release of this UI control to the car's BreakPressed flag, true while held.
 */
using UnityEngine;

public class BreakGamePlay : MonoBehaviour {
	public GameObject[] WheelsToSpin ;
	public GameObject Smoke;
	public AxisCarController car;

	void Start () {
	
	}
	void Update () {
	
	}
	
	void OnPress(bool isDown){
		if (isDown) {
			car.BreakPressed = true;
		}
		else
		{
			car.BreakPressed = false;
		}
	}
}
