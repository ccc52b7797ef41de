/*
 * Supplies the CarController base with its driving inputs, picked by the shared flags in Constant.
 * In the race, a player car gets full throttle plus brake, handbrake, clutch and engine-start from
 * the named input axes, while an automatic car uses its public auto fields. In the burnout phase
 * both rev at Constant.BurnSpeed with tyre smoke on, and otherwise all inputs are zero. Steering
 * is zero in every phase.
 */
using UnityEngine;

public class AutoAxisCarController : CarController
{
	public bool IsAutoCar;
	public float autoBrakeInput;
	public float autoSteerInput;
	public float autoHandBrakeInput;
	public float autoClutchInput;

	public string throttleAxis = "Throttle";
	public string brakeAxis = "Brake";
	public string steerAxis = "Horizontal";
	public string handbrakeAxis = "Handbrake";
	public string clutchAxis = "Clutch";
	public string shiftUpButton = "ShiftUp";
	public string shiftDownButton = "ShiftDown";
	public string startEngineButton = "StartEngine";
	private GameObject SmokePos;
	public float autoThrottle = 1;

	
	protected override void GetInput
	(
		out float throttleInput, 
		out float brakeInput, 
		out float steerInput, 
		out float handbrakeInput, 
		out float clutchInput, 
		out bool startEngineInput, 
		out int targetGear
	)
	{
		// Looked up on each call; the SmokePos child must have a first child with a
		// ParticleEmitter, or the race and burnout branches fail.
		SmokePos = transform.FindChild ("SmokePos").gameObject;
		if (Constant.IsGameStarted) {
						SmokePos.transform.GetChild (0).GetComponent<ParticleEmitter> ().emit = false;

						if (!IsAutoCar) {
								throttleInput = 1.0f;
								brakeInput = Input.GetAxisRaw (brakeAxis);
								steerInput = 0.0f;
								handbrakeInput = Input.GetAxisRaw (handbrakeAxis);
								clutchInput = Input.GetAxisRaw (clutchAxis);
								startEngineInput = Input.GetButton (startEngineButton);

						} else {
								throttleInput = autoThrottle;
								brakeInput = autoBrakeInput;
								steerInput = 0.0f;
								handbrakeInput = autoHandBrakeInput;
								clutchInput = autoClutchInput;
								startEngineInput = true;
			
						}
				

				} else if (Constant.IsBurnoutStatus) {
						if (!IsAutoCar) {
								throttleInput = Constant.BurnSpeed;
						} else {
								// An automatic car revs lower: a BurnSpeed of 3 gives it 2.
								throttleInput = Constant.BurnSpeed / 1.5f;
						}
						brakeInput = 0.0f;
						steerInput = 0.0f;
						handbrakeInput = 0.0f;
						clutchInput = 0.0f;
						startEngineInput = true;

						SmokePos.transform.GetChild (0).GetComponent<ParticleEmitter> ().emit = true;



				} else {
		
			throttleInput = 0.0f;
		
		brakeInput = 0.0f;
		
		steerInput = 0.0f;
		
		handbrakeInput = 0.0f;
		
		clutchInput = 0.0f;
		
		startEngineInput = true;
				}
		targetGear = drivetrain.gear;	//by default such as automatic transmission

		// The drivetrain gear is replaced here, so every car follows the shared
		// Constant.AutoTargetGear.
		targetGear = Constant.AutoTargetGear; //Auto Shift

		if(IsAutoCar)
		{
						Debug.Log("Auto Gear : " + targetGear);
		}
	}
}
