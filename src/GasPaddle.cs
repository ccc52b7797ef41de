using UnityEngine;

public class GasPaddle : MonoBehaviour {

	public GameObject StartBurnOutText;
	public PlayerCarBurnOut PB;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnPress(bool isDown)
	{
			// Acts only on the "0_Burn" level. Pressing hides the prompt and moves the car 0.2 per
			// frame, and releasing stops it.
			if(Application.loadedLevelName=="0_Burn")
			if(isDown)
			{
				StartBurnOutText.SetActive(false);
				PB.Move(0.2f);
			}
			else
			{				
				PB.Move(0);
			}
		else 
		{

			}
	}
}
