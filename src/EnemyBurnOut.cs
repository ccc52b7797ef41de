/*
 * Plays the rival car's burnout: its wheels spin while it rolls forward to z 14, then after a
 * second it backs up to z 4, where the wheels stop and the static EnemyDone flag is raised.
 */
using UnityEngine;

public class EnemyBurnOut : MonoBehaviour {
	public static bool EnemyDone=false;

	bool MoveBackward=false;
	bool startSkid=false;

	public GameObject Smoke;
	public GameObject[] WheelsToSpin;

	 void Start () {
		EnemyDone = false;
		Smoke.transform.GetChild (0).GetComponent<ParticleEmitter> ().emit = true;

		// insideUnitCircle.x lies in -1..1, so x starts between -2.5 and -2.3 and y between 3.9
		// and 4.1.
		transform.position = new Vector3 ((Random.insideUnitCircle.x - 24f) * .1f, ((Random.insideUnitCircle.x +40f)*.1f), transform.position.z);
	}
	
	// Update is called once per frame
	void Update () {
		if (!startSkid) {

			for (int i=0; i<WheelsToSpin.Length; i++) {
				WheelsToSpin [i].transform.Rotate (10f, 0, 0);
			}
		}		
		if (MoveBackward) {
			if (transform.position.z > 4) {
				transform.position -= new Vector3 (0, 0, 0.2f);
			} else {
				startSkid=true;
			}
		} else {
			if(transform.position.z <  14)
			{
				transform.position += new Vector3(0,0,0.2f);
			}
			else if(MoveBackward == false)
			{		
				Invoke("BeBack",1f);
			}
		}
		if (startSkid) {
			EnemyDone=true;
		}

	}
	void BeBack()
	{
		MoveBackward=true;
	}
}
