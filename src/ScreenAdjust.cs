using UnityEngine;

public class ScreenAdjust : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Forces 1280x800 fullscreen each time this object starts.
		Screen.SetResolution(1280,800,true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
