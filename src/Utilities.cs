/*
 * Holds static values shared across scripts: a default car name, a fuel amount of 20, and string
 * identifiers named as in-app IDs for a car, a colour, four engines and four fuel items.
 */
using UnityEngine;

public class Utilities : MonoBehaviour {

	public static string DefaultPurchasedCar = "Car11"; 


	public static int FuelQuantity=20;

	public static string InAppIDCar="com.car";
	public static string InAppIDColour="com.car.color";

	public static string InAppIDEngine1="com.engine.1";
	public static string InAppIDEngine2="com.engine.2";
	public static string InAppIDEngine3="com.engine.3";
	public static string InAppIDEngine4="com.engine.4";

	public static string InAppIDFuel1="com.fuel.1";
	public static string InAppIDFuel2="com.fuel.2";
	public static string InAppIDFuel3="com.fuel.3";
	public static string InAppIDFuel4="com.fuel.4";


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
