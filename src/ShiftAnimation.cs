/*
 * Places this object under "Panel" at y 520, then each frame moves it up one unit and shrinks it
 * slightly until it is destroyed after three seconds.
 */
using UnityEngine;

public class ShiftAnimation : MonoBehaviour {

	// Use this for initialization
	void Start () {

		transform.parent=GameObject.Find ("Panel").transform;

		transform.localScale=new Vector3(2,2,0);
		transform.localPosition = new Vector3(0,520f,0f);

		Destroy (gameObject,3f);
		
	}
	
	// Update is called once per frame
	void Update () {
	
		transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y+1f,0);
		transform.localScale=new Vector3(transform.localScale.x-.001f,transform.localScale.y-.001f,0);

	}
}
