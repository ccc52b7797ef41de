/*
 * Handles a tap on a stripe or engine item in the upgrade menu. The item's object name selects a
 * saved per-car purchase state, and the PowerUpController tagged PUC is told the choice. The
 * objects in Others are then hidden, and the item's Purchse child is shown with a label matching
 * that state. The PUC lookup in Start must run before any tap.
 */
using UnityEngine;
using System.Collections.Generic;

public class POWERUpSelectionController : MonoBehaviour
{
		private PowerUpController PUC;

		public GameObject[] Others;
		private static Dictionary<string, int> bm;

		void Start ()
		{
			PUC = GameObject.FindGameObjectWithTag ("PUC").GetComponent<PowerUpController> ();
		}

		void Update ()
		{

		}

		public void Ontouched ()
		{
				SelectionEvaluation (transform.name);
				PUC.SelectedCar (transform.name);


		for (int i=0; i<Others.Length; i++) {
			
			Others[i].SetActive(false);
			
		}
		

		if (transform.name.Contains ("Stripe"))
						transform.FindChild ("Purchse").gameObject.SetActive (true);


				
		}
		public void SelectionEvaluation(string SelectedItem)
		{
		// Stripe names map to indices 0 to 3 and engine names to 1 to 4; any other name skips the
		// lookup.
		switch(SelectedItem)
		{
		case "Stripe1" : CarsStrip(0);break;
		case "Stripe2" : CarsStrip(1);break;
		case "Stripe3" : CarsStrip(2);break;
		case "Stripe4" : CarsStrip(3);break;
		case "Eng1" : CarsEngine(1);break;
		case "Eng2" : CarsEngine(2);break;
		case "Eng3" : CarsEngine(3);break;
		case "Eng4" : CarsEngine(4);break;
		}

		}

	private void CarsStrip(int i)
	{
		// The key is the tagged car's name plus the index, so a car named CarA with Stripe2 reads
		// CarA1.
		string key = GameObject.FindGameObjectWithTag("Car").name + i;
		string state = PlayerPrefs.GetString (key,string.Empty);
		if (state == "Choosen") {
						transform.FindChild ("Purchse").gameObject.SetActive (true);
						transform.FindChild ("Purchse").FindChild ("Label").GetComponent<UILabel> ().text = "Choosen";
				} else if(state == "Purchased") {
						transform.FindChild ("Purchse").gameObject.SetActive (true);
						transform.FindChild ("Purchse").FindChild ("Label").GetComponent<UILabel> ().text = "Select";
				
				}
				else
				{
			// With no saved state the panel is shown but its label is left as it was.
			transform.FindChild ("Purchse").gameObject.SetActive (true);
		}
	}
	private void CarsEngine(int i)
	{
		// Keys are prefixed with Engine, so CarA with Eng2 reads EngineCarA2.
		string key = "Engine" +  GameObject.FindGameObjectWithTag("Car").name + i;
		string state = PlayerPrefs.GetString (key,string.Empty);
		if (state == "Choosen") {
			transform.FindChild ("Purchse").gameObject.SetActive (true);
			transform.FindChild ("Purchse").FindChild ("Label").GetComponent<UILabel> ().text = "Choosen";
		} else if(state == "Purchased") {
			transform.FindChild ("Purchse").gameObject.SetActive (true);
			transform.FindChild ("Purchse").FindChild ("Label").GetComponent<UILabel> ().text = "Select";
			
		}
		else
		{
			transform.FindChild ("Purchse").gameObject.SetActive (true);
		}
	}
}
