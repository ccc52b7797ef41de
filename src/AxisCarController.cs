/*
 * Drives the player's car without a pedal of its own: full throttle once the race has started,
 * braking while BreakPressed is set, and the gear ShiftController last chose in
 * Constant.CurrentTargetGear.
 */
using UnityEngine;

public class AxisCarController : CarController
{
	public bool BreakPressed;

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
		if (Constant.IsGameStarted) {
			throttleInput = 1.0f;
			brakeInput = BreakPressed ? 1.0f : 0.0f;
		} else {
			throttleInput = 0.0f;
			brakeInput = 0.0f;
		}
		steerInput = 0.0f;
		handbrakeInput = 0.0f;
		clutchInput = 0.0f;
		startEngineInput = true;
		targetGear = Constant.CurrentTargetGear;
	}
}
