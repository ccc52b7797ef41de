using UnityEngine;

public class BurnOutController : MonoBehaviour {
	public GameObject GasPaddle;
	public AudioClip IdleSound;
	public AudioClip BurnOutSound;
	bool burning;

	void Start () {
		Constant.IsBurnoutStatus = true;
	}

	// Called on every press and release of the gas paddle.
	public void changeSound () {
		burning = !burning;
		AudioSource.PlayClipAtPoint (burning ? BurnOutSound : IdleSound, Camera.main.transform.position);
	}

	public void BurnOutStartButton () {
		GasPaddle.SetActive (false);
	}
}
