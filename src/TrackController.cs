/*
 * Lets the player cycle through track objects, one shown at a time, and saves the shown index as
 * SelectedTrack before returning to "Main".
 */
using UnityEngine;

public class TrackController : MonoBehaviour {

	public GameObject[] TracksToDisplay;
	int ind = 0;
	GameObject ActiveTrack =null;
	public AudioClip MainSound;


	// Use this for initialization
	void Start () {

		ActiveTrack = TracksToDisplay [0];

		AudioSource.PlayClipAtPoint (MainSound, Camera.main.transform.position);


	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Back()
	{
		Application.LoadLevel ("Main");
	}
	
	
	public void Select()
	{
		
		PlayerPrefs.SetInt ("SelectedTrack", ind);
		Application.LoadLevel ("Main");
	}
	
	public void Next()
	{
		TracksToDisplay [ind].SetActive (false);
		
		// Wraps past the end: with 3 tracks, ind 2 becomes 0.
		ind = (ind + 1) % TracksToDisplay.Length;
		
		TracksToDisplay [ind].SetActive (true);
		
		ActiveTrack = TracksToDisplay [ind];
	}
	
	public void Previous()
	{
		
		TracksToDisplay [ind].SetActive (false);
		
		ind = ind - 1;
		
		// Going back from index 0 wraps to the last track.
		if (ind < 0)
			ind = TracksToDisplay.Length - 1;
		
		TracksToDisplay [ind].SetActive (true);
		ActiveTrack = TracksToDisplay [ind];
	}


}
