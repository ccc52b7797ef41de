/*
 * Resets Ready on load, then sets it IntroLength seconds after Start.
 */
using UnityEngine;

public class IntroHelper : MonoBehaviour {
	public static bool Ready;
	public float IntroLength = 3f;

	void Awake () {
		Ready = false;
	}

	void Start () {
		Invoke ("IntroDone", IntroLength);
	}

	void IntroDone () {
		Ready = true;
	}
}
