using UnityEngine;

public class Notification : MonoBehaviour {
	public UILabel MyLabel;
	bool Move=false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void MyText(string text)
	{
		gameObject.SetActive (true);
		MyLabel.text = text;
		Move = true;
		// Shows the text, then hides the whole object one second later.
		Invoke ("Disapear", 1);
	}
	void Disapear()
	{
		gameObject.SetActive (false);
	}
}
