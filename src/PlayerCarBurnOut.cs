/*
 * Drives the player's burnout: Move sets a per-frame step along with wheel spin and sound, and
 * Update rolls the car forward to z 14, then after a second backward to z 4. Reaching z 4 in the
 * burnout phase ends it and loads scene 0 a second later.
 */
using UnityEngine;

public class PlayerCarBurnOut : MonoBehaviour {
	bool MoveBackward=false;
	bool startSkid=false;
	public GameObject[] WheelsToSpin ;

	public BurnOutController BC;
	private float z =0;
	bool Spin=false;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Spin) {
						for (int i=0; i<WheelsToSpin.Length; i++) {
								WheelsToSpin [i].transform.Rotate (10f, 0, 0);
						}
				}
		if (MoveBackward) {
			if (transform.position.z > 4) {
				transform.position -= new Vector3 (0, 0, z);
			} else if (Constant.IsBurnoutStatus) {
				startSkid=true;
			}
		} else {
			if(transform.position.z <  14)
			{
				transform.position += new Vector3(0,0,z);
			}
			else if(MoveBackward == false)
			{		
				Invoke("BeBack",1f);
			}
		}
		if (startSkid) {
			BC.BurnOutStartButton();
						Constant.IsGameStarted = false;
						Constant.IsBurnoutStatus = false;
						Invoke ("LoadLevel", 1f);
						// Clearing the burnout flag keeps the z 4 check from setting this again,
						// so it runs once.
						startSkid = false;
		}
	
	}	
	public void LoadLevel()
	{
			Application.LoadLevel("0");		
	
	}
	void BeBack()
	{
		MoveBackward=true;
	}
	public void Move(float val)
	{
		z = val;
		if (val > 0) {
						ShouldSpin(true);
				} else {
						ShouldSpin(false);
				}
	}
	public void ShouldSpin(bool spin)
	{
		BC.changeSound ();
		 						Spin = spin;
	}


}
