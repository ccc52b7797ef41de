/*
 * Judges the race finish trigger: the first object to enter decides the result, with a car named
 * Enemy meaning a loss and anything else a win that adds one to the RacesWon preference. The first
 * entry records the winner's time from GameManager and later ones the loser's. The second entry
 * stops the race, fills the time labels and opens the result panel two seconds later.
 */
using UnityEngine;
using System.Collections;

public class GameEnd : MonoBehaviour {

	public UILabel WinnerTimerLabel;
	public UILabel LoserTimerLabel;
	public UILabel WinLoseLabel;
	
	private float WinnerTime;
	private float LoserTime;
	public GameManager GM;
	int collided=0;
	public GameObject LoseText;
	public GameObject WinText;
	public GameObject WinLosePanel;
	
	void Start () {
	
	}
	void OnTriggerEnter(Collider coll)
	{
		if(!Constant.IsGameStarted)
		{
			return;
		}
		if(coll.gameObject.name == "Enemy" )
		{
			collided++;
			if(collided==1)
			{
				WinLoseLabel.text="You Lose";
				LoseText.SetActive(true);
			}

		}
		else 
		{
			collided++;
			if(collided==1)
			{
				PlayerPrefs.SetInt("RacesWon",PlayerPrefs.GetInt("RacesWon",0)+1);
				WinLoseLabel.text="You Win";
				WinText.SetActive(true);
			}
			
		}
		
		if(collided==1)
		{
			WinnerTime = GM.Gametimer();
		}else 
		{
			LoserTime = GM.Gametimer();
		}
		
		if(collided >= 2)
		{
			Constant.IsGameStarted = false;
			FinalPanel();
			StartCoroutine(MakeSlowAction()); 

		}
	}

	IEnumerator MakeSlowAction() 
	{
		yield return new WaitForSeconds(2);
		WinLosePanel.SetActive (true);
		if (Application.loadedLevel != 2) {
						Constant.IsGameStarted = false;
						Constant.IsBurnoutStatus = false;
				} else {
						Constant.IsGameStarted = false;
						Constant.IsBurnoutStatus = false;

				}
	}
	// Update is called once per frame
	void Update () {
	
	}
	void FinalPanel()
	{
		WinnerTimerLabel.text= (WinnerTime)+string.Empty;
		LoserTimerLabel.text = (LoserTime)+string.Empty;
	}
	public void NextPressed()
	{
		if (Application.loadedLevel != 2) {
						// Levels below 2 advance by one; level 2 wraps back to scene 0.
						Application.LoadLevel (Application.loadedLevel + 1);
				} else {
						Application.LoadLevel (0);
				}
	}

}
