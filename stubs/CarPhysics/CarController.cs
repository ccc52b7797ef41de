// Stand-in for the car-physics package: each frame the car asks GetInput and runs a plain model.
// The speed rises with the throttle towards a top speed that grows with the gear and falls with
// the brake; the rpm is the speed's share of the gear's top speed; the car moves along +z.
using UnityEngine;

public abstract class CarController : MonoBehaviour
{
	public Drivetrain drivetrain;

	protected abstract void GetInput (out float throttleInput, out float brakeInput, out float steerInput, out float handbrakeInput, out float clutchInput, out bool startEngineInput, out int targetGear);

	void Awake ()
	{
		drivetrain = GetComponent<Drivetrain> ();
	}

	void Update ()
	{
		float throttle, brake, steer, handbrake, clutch;
		bool startEngine;
		GetInput (out throttle, out brake, out steer, out handbrake, out clutch, out startEngine, out drivetrain.gear);
		// Gear 2 is first gear; a lower gear pulls harder up to a lower top speed.
		float top = drivetrain.topSpeed * (drivetrain.gear - 1) / (drivetrain.topGear - 1);
		drivetrain.speed = System.Math.Clamp (drivetrain.speed + (throttle - 2 * brake) * drivetrain.power / top * Time.deltaTime, 0, top);
		drivetrain.rpm = drivetrain.speed / top * drivetrain.maxRPM;
		transform.position += new Vector3 (0, 0, drivetrain.speed * Time.deltaTime);
	}
}

public class Drivetrain : MonoBehaviour
{
	public int gear = 2;
	public int topGear = 7;
	public float maxRPM = 7000;
	public float topSpeed = 60;
	public float power = 350;
	public float rpm;
	public float speed;
}
