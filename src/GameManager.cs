/*
 * Runs the race clock and progress markers while Constant.IsGameStarted is set, and keeps result
 * state that other scripts read and set through its accessors; GameEnd reads the clock to time
 * each finisher.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	public UILabel TimerLabel;
	private float timer;
	
	public GameObject Accelerator;
	public GameObject Car1;
	public GameObject Car2;
	
	public GameObject C1Representative;
	public GameObject C2Representative;
	
	bool GameEnd=false;
	bool GameWinned=false;
	float WinTimer=0;
	void Start () {
		Car1 = GameObject.FindGameObjectWithTag("EnemyCar");
	
	}
	void Update () {
		if (Constant.IsGameStarted) {
		
		if(!Accelerator.activeInHierarchy)	
		{
			Accelerator.SetActive(true);
		}
		if(C1Representative.transform.localPosition.x < 775)
		{
		// Maps track z to marker x as -800 + 3.8z: z 0 puts it at -800, and past about z 414.5 it
		// reaches 775 and stops moving.
		C1Representative.transform.localPosition = new Vector3(-800 + (Car1.transform.position.z * 3.8f),0,0);
		}
		if(C2Representative.transform.localPosition.x < 775)
		{
		C2Representative.transform.localPosition = new Vector3(-800 + (Car2.transform.position.z * 3.8f),0,0);
		}
		timer +=Time.deltaTime;
		// Example: timer 61.25 gives 1 second and 250 milliseconds.
		int seconds = (int)timer % 60;
		float milliseconds = (timer* 1000) % 1000;		
		string timerString = string.Format("{00} : {1:00}", seconds, milliseconds);
		TimerLabel.text=timerString;		
		}
	}
	public float Gametimer()
	{
		return timer;
	}
	public float GetWintimer()
	{
		return WinTimer;
	}
	public void SetWintimer(float T) 
	{
		WinTimer = T;
	}
	public bool DidGameEnd()
	{
		return GameEnd;
	}
	public bool DidGameWin()
	{
		return GameWinned;
	}
	public void SetGameWin(float T)
	{
		SetWintimer(T);
		GameWinned=true;
	}
	public void SetGameWinLose()
	{
		GameEnd=true;
	}
}
