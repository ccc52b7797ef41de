/*
 * Runs a menu screen: it plays a sound at start, marks a default car in PlayerPrefs, and lets
 * buttons open other scenes or a quit panel. Each scene-opening handler hides the OtherThanLoading
 * objects, shows L's parent, sets StartLoading and starts a load. Update then cycles LoadingSprite
 * frames into L while that flag is set. Adios and NoQuit swap between the menu objects and
 * ExitPanel.
 */
using UnityEngine;

public class UIController : MonoBehaviour {

	public AudioClip MainSound;

	public Texture2D[] LoadingSprite;
	public UITexture L;
	int ind;

	bool StartLoading;
	float LoadTimer;

	public GameObject[] OtherThanLoading;

	public GameObject ExitPanel;
	public string GamePlaySceneName="0";

	void Awake()
	{
	}

	void Start () 
	{
		DefaultCarSeting();

		AudioSource.PlayClipAtPoint(MainSound,Camera.main.transform.position);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(StartLoading)
		{
			LoadTimer+=Time.deltaTime;
			
			// Advances one frame per 0.1 s of accumulated time; with 8 sprites, ind goes from 7 to
			// 0, so the animation loops.
			if(LoadTimer>0.1f)
			{
				LoadTimer=0;
				ind=(ind+1)%LoadingSprite.Length;
				
				L.mainTexture=LoadingSprite[ind];
				
			}
		}
	}

	public void RaceNow()
	{
		// Shows L's parent object so the animated texture is visible once the menu objects are
		// hidden.
		L.transform.parent.gameObject.SetActive(true);
		for(int i=0; i<OtherThanLoading.Length; i++)
		{
			OtherThanLoading[i].SetActive(false);
		}
		StartLoading=true;

		Application.LoadLevel(GamePlaySceneName);
	}

	public void PowerUp()
	{

		L.transform.parent.gameObject.SetActive(true);
		for(int i=0; i<OtherThanLoading.Length; i++)
		{
			OtherThanLoading[i].SetActive(false);
		}
		StartLoading=true;
		// Unlike RaceNow, these handlers load asynchronously, so Update keeps running and the
		// loading frames keep changing.
		Application.LoadLevelAsync("PowerUps");
	}
	
	public void Rate()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.racegame");
	}
	
	public void MyCars()
	{

		L.transform.parent.gameObject.SetActive(true);
		for(int i=0; i<OtherThanLoading.Length; i++)
		{
			OtherThanLoading[i].SetActive(false);
		}
		StartLoading=true;
		Application.LoadLevelAsync("MyCars");
	}
	
	public void Stats()
	{
		L.transform.parent.gameObject.SetActive(true);
		for(int i=0; i<OtherThanLoading.Length; i++)
		{
			OtherThanLoading[i].SetActive(false);
		}
		StartLoading=true;
		Application.LoadLevelAsync("Stats");

	}
	
	public void Adios()
	{
		for(int i=0; i<OtherThanLoading.Length; i++)
		{
			OtherThanLoading[i].SetActive(false);
		}
		//set acitve to true exit panel for quit panel;
		ExitPanel.SetActive(true);

	}
	
	public void YesQuit()
	{
		//Exit Game
		Application.Quit();
	}
	
	public void NoQuit()
	{
		// Restores every menu object that Adios hid, then hides the quit panel.
		for(int i=0; i<OtherThanLoading.Length; i++)
		{
			OtherThanLoading[i].SetActive(true);
		}
		
		ExitPanel.SetActive(false);
	}
	
	
	
	public void RaceTracks()
	{
		L.transform.parent.gameObject.SetActive(true);
		for(int i=0; i<OtherThanLoading.Length; i++)
		{
			OtherThanLoading[i].SetActive(false);
		}
		StartLoading=true;
		Application.LoadLevelAsync("RaceTracks");
	}

	public void LeaderBoard()
	{
	}

	
	public void Qualify()
	{
	}

	//function used for the default car selection
	//called in Start()
	void DefaultCarSeting()
	{
		// The key becomes "InCollectionCar1" and is written on every start, so car 1 stays in the
		// collection.
		string carSelectString="InCollectionCar"+1;//1 is free car
		PlayerPrefs.SetString(carSelectString,"True");
		
		string indexkey="Car"+10;
		
		// A missing "Car10" key reads as "Choosen"; any value other than "Purchased" is
		// overwritten with "Choosen".
		string carStat=PlayerPrefs.GetString(indexkey,"Choosen");
		if(carStat=="Purchased")
			return;//car already purchased

		PlayerPrefs.SetString(indexkey,"Choosen");

	}


}
