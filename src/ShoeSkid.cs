using UnityEngine;

public class ShoeSkid : MonoBehaviour {

	float x =-3f;
	float y =-3f;
	Quaternion InitialR;
	float xRotTimer = 0;
	float yRotTimer = 0;
	public GameObject Smoke;
	bool init=true;

	// Use this for initialization
	void Start () {
	
		// Smoke needs at least one child with a legacy ParticleEmitter.
		Smoke.transform.GetChild(0).GetComponent<ParticleEmitter>().emit=true;
		InitialR = transform.rotation;
	
	}
	
	// Update is called once per frame
	void Update () {
		

		
	}
}
