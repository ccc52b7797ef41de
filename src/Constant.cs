/// <summary>
/// The race state shared by every script for the whole session.
/// </summary>
public class Constant {
	public static bool IsGameStarted = false;
	public static bool IsBurnoutStatus = false;
	public static float BurnSpeed = 1f;
	// Gear 2 is first gear.
	public static int AutoTargetGear = 2;
	public static int CurrentTargetGear = 2;
}
