using UnityEngine;

public class SkidBehaviour : MonoBehaviour {

	Vector3 startPos; // start position of this skid on the road
	public GameObject Smoke;

	Quaternion InitialR;
	float xUpLimit = .2f; // a restriction on skids horizontal limitation
	float yUpLimit = .3f; // a restriction on skids vertical limitation
	float offset = .2f;

	bool once = true;

	// Use this for initialization
	void Start () {
		
		// Smoke needs at least one child with a legacy ParticleEmitter. The rest pose is recorded
		// here for restoring later.
		Smoke.transform.GetChild(0).GetComponent<ParticleEmitter>().emit=true;
		startPos = transform.position;
		InitialR = transform.rotation;

	}
	
	// Update is called once per frame
	void Update () {

		if (!Constant.IsBurnoutStatus) {
			if(transform.position.x<transform.position.x+xUpLimit)
			{
				// Each position is rebuilt from startPos rather than the current position, so
				// offsets never accumulate between frames.
				transform.position = new Vector3(startPos.x+offset,startPos.y,startPos.z);
			}else
			{
				transform.position = new Vector3(startPos.x-offset,startPos.y,startPos.z);
			}
			
			if(transform.position.y<transform.position.y+yUpLimit)
			{
				transform.position = new Vector3(startPos.x,startPos.y+offset,startPos.z);
			}else
			{
				transform.position = new Vector3(startPos.x,startPos.y-offset,startPos.z);
			}

		} else if (once) {
			// The recorded pose is restored a single time after burnout status turns on. Later
			// frames leave the transform alone.
			once = false;	
			transform.position = startPos;
			transform.rotation = InitialR;
		}
	}
}
