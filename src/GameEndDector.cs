/*
 * Runs the finish-line trigger. The first car to enter while the race is running decides the
 * result, awards points only on a player win, freezes the winner time, fills the result labels and
 * saved stats, and shows the result panel two seconds later. Any later entry only records the
 * loser's time.
 */
using System.Collections;
using UnityEngine;

public class GameEndDector : MonoBehaviour
{
	public UILabel WinnerTimerLabel;
	public UILabel LoserTimerLabel;
	public UILabel WinLoseLabel;
	public UILabel PerfectShiftsLabel;
	public UILabel MaxSpeedLabel;
	public GameObject DB;
	private float WinnerTime;
	private float LoserTime;
	private float FinishTime;
	public GameManager GM;
	public ShiftController SC;
	private int collided;
	public GameObject EndParticle;
	public AudioClip LoseSound;
	public AudioClip Winsound;
	public GameObject WinLosePanel;

	private void Start ()
	{
	}

	private void OnTriggerEnter (Collider coll)
	{

		if (!Constant.IsGameStarted) {
			// Once the race has ended, the next car across the line is the loser; the race timer
			// has stopped, so its time runs on from the winner's.
			if (GM.DidGameEnd ()) {
				// For example, a winner time of 12.345 set at Time.time 50, with the loser
				// crossing at 51.2, gives 13.545.
				LoserTime = WinnerTime + Time.time - FinishTime;
				LoserTimerLabel.text = string.Empty + LoserTime.ToString ("F3");
			}
			return;
		}

		GM.SetGameWinLose ();
		 
		if (coll.gameObject.name == "Enemy") {
			
			AudioSource.PlayClipAtPoint (LoseSound, Camera.main.transform.position);
			// On a loss the points are written back unchanged.
			SC.SetPoint (SC.GetPoint ());

			StartCoroutine (StopEnemy (coll.gameObject.GetComponent<AutoCarController> ()));

		} else {
			EndParticle.SetActive (true);
			GM.SetGameWin (GM.Gametimer ());
			// The bonus is 100 divided by the race time, rounded up: 12.5 s gives 8, and 13 s
			// gives 7.69, which rounds up to 8.
			SC.SetPoint (SC.GetPoint () + Mathf.CeilToInt (100.00f / GM.Gametimer ()));
			AudioSource.PlayClipAtPoint (Winsound, Camera.main.transform.position);


		
		}

		// These must be set before FinalPanel reads WinnerTime. Clearing IsGameStarted sends any
		// later trigger entry to the loser-time branch above.
		WinnerTime = GM.Gametimer ();
		FinishTime = Time.time;
		Constant.IsGameStarted = false;
		FinalPanel ();
		StartCoroutine (MakeSlowAction ());
	}

	IEnumerator MakeSlowAction ()
	{
		yield return new WaitForSeconds (2);
		WinLosePanel.SetActive (true);
		if (Application.loadedLevel != 2) {
			Constant.IsGameStarted = false;
			Constant.IsBurnoutStatus = false;
		} else {

			Constant.IsGameStarted = false;
			Constant.IsBurnoutStatus = false;
		}
	}

	IEnumerator StopEnemy (AutoCarController AC)
	{
		yield return new WaitForSeconds (0.6f);
		AC.StoptheCar ();
	}


	private void Update ()
	{

	}

	void FinalPanel ()
	{
		DB.SetActive (false);
		WinnerTimerLabel.text = string.Empty + WinnerTime.ToString ("F3");
		// On the first finish LoserTime is usually still 0, so this shows 0.000 until the second
		// car crosses.
		LoserTimerLabel.text = string.Empty + LoserTime.ToString ("F3");

		PerfectShiftsLabel.text = string.Empty + SC.PerfectShifts ();

		MaxSpeedLabel.text = string.Empty + SC.MaxSpeed ().ToString ("F0") + " MPH";

		// The perfect-shift count accumulates across races, while the best speed is only ever
		// raised.
		PlayerPrefs.SetInt ("PerfectShifts", PlayerPrefs.GetInt ("PerfectShifts", 0) + SC.PerfectShifts ());

		float bestSpeed = PlayerPrefs.GetFloat ("BestSpeed", 0);
		if (SC.MaxSpeed () > bestSpeed) {
			PlayerPrefs.SetFloat ("BestSpeed", SC.MaxSpeed ());
		}
	}

	public void NextPressed ()
	{

		Constant.CurrentTargetGear = 2;
		if (Application.loadedLevel != 2) {
			Application.LoadLevel (0);
		} else {
			Application.LoadLevel (0);
		}
	}
}
