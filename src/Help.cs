using UnityEngine;

public class Help : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Back()
	{
				// Returns to the scene named "Main", which must be in the build settings.
				Application.LoadLevel ("Main");
	}
}
