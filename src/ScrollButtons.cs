using UnityEngine;

public class ScrollButtons : MonoBehaviour {

	public UIScrollView SCV; // Content view
	float ScrollFactor = 0;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
		// Next scrolls only while the view's x is below -99, and Previous only while it is above
		// -160, so a press that leaves the band can always be scrolled back.
		if(SCV.transform.localPosition.x<-99f || ScrollFactor<0)
		{
			if(SCV.transform.localPosition.x>-160f || ScrollFactor>0)
			{
				SCV.MoveRelative(new Vector3(ScrollFactor,0f,0f));
				
			}
		}

	}

	public void NextScroll()
	{
	}

	public void PrevScroll()
	{
	}

	/// <summary>
	/// The button's object name must be "Next" or "Previous". The view moves 75 units per frame
	/// only while the button is held.
	/// </summary>
	void OnPress(bool isDown) {
		if (isDown) {

			if (transform.name == "Next") 
			{
				ScrollFactor=75f;
			}
			if (transform.name == "Previous") 
			{
				ScrollFactor=-75f;
			}
		} else {

			ScrollFactor=0;

		}
	}
}
