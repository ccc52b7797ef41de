/*
 * Runs a showroom screen where the player picks an owned car and buys or selects one of four
 * stripes for it, with all state kept in PlayerPrefs. Start shows the first car, adds a button for
 * each car whose "InCollection" key reads "True", and refreshes the labels and the cash.
 * SelectedCar reacts to item names: "Car1" to "Car6" switch the visible car, its stripe previews
 * and its labels, while "Stripe1" to "Stripe4" paint the active car and set ind. BuyStripe takes
 * 100 from TotalCash for a stripe key that was never set, then makes that key the only "Choosen"
 * one.
 */
using UnityEngine;
using System.Collections.Generic;

public class PowerUpController : MonoBehaviour {

	string selectedColour=string.Empty;

	public GameObject[] Panels;
	public AudioClip MainSound;
	
	List <GameObject> AvailableCars ;
	public GameObject[] itemInList;
	public Transform itemParent;
	/// <summary>
	/// Stripe index from 0 to 3, set by the "Stripe" cases; it is not reset when another car is
	/// picked, so BuyStripe pairs the current car with the last stripe chosen.
	/// </summary>
	int ind = 0;
	public Notification Notify;
public UILabel Price;
	

	public GameObject []Cars;
	/// <summary>
	/// Four stripe preview slots; each slot's parent must have a "Purchse" child holding a "Label"
	/// with a UILabel, which CarsSetup writes.
	/// </summary>
	public UITexture[] CarsStrips;

	public GameObject ActiveCar = null;


	public Texture2D[] Car1Strips;
	public Texture2D[] Car2Strips;
	public Texture2D[] Car3Strips;
	public Texture2D[] Car4Strips;
	public Texture2D[] Car5Strips;
	public Texture2D[] Car6Strips;

	public GameObject[] CarEnginesSpecs;
	public GameObject[] Fuel;



	// Use this for initialization
	void Start () {

		AudioSource.PlayClipAtPoint (MainSound, Camera.main.transform.position);

		ActiveCar = Cars [0];
 								
		Cars [0].SetActive (true);

		// Matches the "Car1" case of SelectedCar, so the first car opens with its own four stripe
		// previews.
		CarsStrips [0].mainTexture = Car1Strips [0];
		CarsStrips [1].mainTexture = Car1Strips [1];
		CarsStrips [2].mainTexture = Car1Strips [2]; // set cars stripes textures 
		CarsStrips [3].mainTexture = Car1Strips [3];

		GenerateListOfCars ();
		CarsSetup (0);

		// F0 rounds to a whole number, so 1234.6 shows as 1235.
		Price.text = string.Empty + PlayerPrefs.GetFloat ("TotalCash", 0f).ToString("F0");

	}

	/// <summary>
	/// Rebuilds AvailableCars and clones the itemInList entry at the same index for each car whose
	/// "InCollection" plus name key is "True", e.g. "InCollectionCar2"; itemInList needs an entry
	/// at each owned car's index.
	/// </summary>
	void GenerateListOfCars()
	{
		AvailableCars = new List<GameObject> ();

	

		int i = 0;

		for (int j = 0; j< Cars.Length; j++) {

			string key = "InCollection" + Cars[j].name ;	

			if(PlayerPrefs.GetString(key,string.Empty)=="True")
			{

				AvailableCars.Add(Cars[j]);
				GameObject button = (GameObject)Instantiate(itemInList[j]);

				button.transform.parent = itemParent;
				button.transform.localScale = new Vector3(2.25f,2.25f,2f);
				// i counts only owned cars, so buttons sit 240 apart with no gaps: the third owned
				// car lands at x 480, whatever its index in Cars.
				button.transform.localPosition = new Vector3(240 * i++, 0,0);
				button .name =Cars[j].name;
			}

		}
	}

	// Update is called once per frame
	void Update () {

	}

	public void BuyStripe()
	{

		// The key is the car name plus the stripe index, so car "Car2" with ind 1 gives "Car21".
		string key= ActiveCar.name + string.Empty + ind;

		// An empty value means the stripe was never bought; owned stripes skip the charge and go
		// straight to selection.
		if(PlayerPrefs.GetString (key,string.Empty)==string.Empty)
		{
			selectedColour=key;

			if(PlayerPrefs.GetFloat ("TotalCash",0f)>=100f)
			{				

				PlayerPrefs.SetFloat("TotalCash",PlayerPrefs.GetFloat ("TotalCash",0f)-100f);

				Price.text = string.Empty + PlayerPrefs.GetFloat ("TotalCash",0f).ToString("F0");
				Notify.MyText("Purchased");
			}else{
				Notify.MyText("Less   Cash");
				// Returning here leaves every key unchanged, so an unpaid stripe is never marked.
				return;
			}
			
		}
		
		// Demotes every "Choosen" stripe of every car to "Purchased" before this one is marked, so
		// exactly one stripe key across all cars stays "Choosen".
		for(int i=0;i<4;i++)
			OtherCarsResetting(i);

		PlayerPrefs.SetString(key,"Choosen");

			PlayerPrefs.SetInt("MyColour",ind);
		PlayerPrefs.SetString ("SelectedCar", ActiveCar.name);
	}

	public void Back()
	{
		Application.LoadLevel ("Main");
	}

	public void Play()
	{
		Application.LoadLevel("0");

	}

	/// <summary>
	/// Dispatches on the clicked item's name, and unknown names do nothing. The stripe cases act on
	/// ActiveCar, so they show on whichever car was picked last.
	/// </summary>
	public void SelectedCar(string SelectedItem)
	{
		switch (SelectedItem) {
				case "Car1" :
						Cars [0].SetActive (true);
						Cars [1].SetActive (false);
						Cars [2].SetActive (false);
						Cars [3].SetActive (false);
						Cars [4].SetActive (false);
						Cars [5].SetActive (false);
			
						CarsStrips [0].mainTexture = Car1Strips [0];
						CarsStrips [1].mainTexture = Car1Strips [1];
						CarsStrips [2].mainTexture = Car1Strips [2];
						CarsStrips [3].mainTexture = Car1Strips [3];

						ActiveCar = Cars [0];
						CarsSetup (0);
			
						break;

				case "Car2" :
						Cars [1].SetActive (true);
						Cars [0].SetActive (false);
						Cars [2].SetActive (false);
						Cars [3].SetActive (false);
						Cars [4].SetActive (false);
						Cars [5].SetActive (false);
			
						CarsStrips [0].mainTexture = Car2Strips [0];
						CarsStrips [1].mainTexture = Car2Strips [1];
						CarsStrips [2].mainTexture = Car2Strips [2];
						CarsStrips [3].mainTexture = Car2Strips [3];

						ActiveCar = Cars [1];
						CarsSetup (1);
			
						break;

				case "Car3" :
			
						Cars [2].SetActive (true);
						Cars [0].SetActive (false);
						Cars [1].SetActive (false);
						Cars [3].SetActive (false);
						Cars [4].SetActive (false);
						Cars [5].SetActive (false);
			
						CarsStrips [0].mainTexture = Car3Strips [0];
						CarsStrips [1].mainTexture = Car3Strips [1];
						CarsStrips [2].mainTexture = Car3Strips [2];
						CarsStrips [3].mainTexture = Car3Strips [3];
			

						ActiveCar = Cars [2];
			
						CarsSetup (2);
			
						break;
			
			
				case "Car4" :
						Cars [3].SetActive (true);
						Cars [0].SetActive (false);
						Cars [1].SetActive (false);
						Cars [2].SetActive (false);
						Cars [4].SetActive (false);
						Cars [5].SetActive (false);
			
			
						CarsStrips [0].mainTexture = Car4Strips [0];
						CarsStrips [1].mainTexture = Car4Strips [1];
						CarsStrips [2].mainTexture = Car4Strips [2];
						CarsStrips [3].mainTexture = Car4Strips [3];
			
						ActiveCar = Cars [3];
			
						CarsSetup (3);
			
						break;
			
				case "Car5" :
						Cars [4].SetActive (true);
						Cars [0].SetActive (false);
						Cars [1].SetActive (false);
						Cars [2].SetActive (false);
						Cars [3].SetActive (false);
						Cars [5].SetActive (false);
			
						CarsStrips [0].mainTexture = Car5Strips [0];
						CarsStrips [1].mainTexture = Car5Strips [1];
						CarsStrips [2].mainTexture = Car5Strips [2];
						CarsStrips [3].mainTexture = Car5Strips [3];
			
						ActiveCar = Cars [4];
			
						CarsSetup (4);
			
						break;
			
				case "Car6" :
						Cars [5].SetActive (true);
						Cars [4].SetActive (false);
						Cars [0].SetActive (false);
						Cars [1].SetActive (false);
						Cars [2].SetActive (false);
						Cars [3].SetActive (false);
			
						CarsStrips [0].mainTexture = Car6Strips [0];
						CarsStrips [1].mainTexture = Car6Strips [1];
						CarsStrips [2].mainTexture = Car6Strips [2];
						CarsStrips [3].mainTexture = Car6Strips [3];
			
						ActiveCar = Cars [5];
			
						CarsSetup (5);
			
						break;
			
		
				case "Stripe1":
						ActiveCar.GetComponent<ShowRoomDisplay>().SetMyTexture(0);
						ind=0;
						break;
			
				case "Stripe2" :
						ActiveCar.GetComponent<ShowRoomDisplay>().SetMyTexture(1);
						ind=1;
						break;
			
				case "Stripe3" :
						ActiveCar.GetComponent<ShowRoomDisplay>().SetMyTexture(2);
						ind=2;
						break;

				case "Stripe4" :
						ActiveCar.GetComponent<ShowRoomDisplay>().SetMyTexture(3);
						ind=3;
						break;
		}
	}
	
	/// <summary>
	/// For stripe index i, turns each car's "Choosen" key into "Purchased"; other values, including
	/// empty, stay as they are.
	/// </summary>
	void OtherCarsResetting(int i)
	{
		
		for (int j = 0; j< Cars.Length; j++) {
			
			string key = Cars[j].name  + i;

			if(PlayerPrefs.GetString(key,string.Empty)=="Choosen")
			{				
				PlayerPrefs.SetString(key,"Purchased");

			}	
		}
		
	}


	/// <summary>
	/// Sets each of the four stripe slot labels from the car's saved key: "Choosen" shows
	/// "Choosen", "Purchased" shows "Select", and anything else shows "BUY $100".
	/// </summary>
	void CarsSetup(int carnum)
	{
		for(int i =0;i<4;i++)
		{
			
			string key = Cars[carnum].name + i ;

			if(PlayerPrefs.GetString(key,string.Empty)=="Choosen")
			{
				CarsStrips[i].transform.parent.FindChild("Purchse").FindChild("Label").GetComponent<UILabel>().text="Choosen";
				
			}else if(PlayerPrefs.GetString(key,string.Empty)=="Purchased")
			{
				CarsStrips[i].transform.parent.FindChild("Purchse").FindChild("Label").GetComponent<UILabel>().text="Select";
				
			}else
			{
				CarsStrips[i].transform.parent.FindChild("Purchse").FindChild("Label").GetComponent<UILabel>().text="BUY $100";
			}
			
			
		}
		
	}



	/// <summary>
	/// Same demotion as OtherCarsResetting, but for keys made of "Engine", the name of the object
	/// tagged "Car", and i, e.g. "EngineCar13" for i 3 when that object is named "Car1".
	/// </summary>
	void OtherEngineResetting(int i)
	{

		string key = "Engine" +GameObject.FindGameObjectWithTag("Car").name  + i ;

		if(PlayerPrefs.GetString(key,string.Empty)=="Choosen")
		{
						
			PlayerPrefs.SetString(key,"Purchased");
			
		}	
		
	}


}
