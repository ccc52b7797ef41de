using UnityEngine;

public class NameChange : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnClick()
	{
		// Needs a child named "Label" with a UILabel. The text matches the "Choosen" state string.
		transform.FindChild("Label").GetComponent<UILabel> ().text="Choosen";
	}
}
