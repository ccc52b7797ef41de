/*
 * Polls IntroHelper.Ready once a second, restores normal time scale, and shows five countdown
 * sprites one second apart. It then removes itself and sets IsGameStarted, which arms the finish
 * trigger.
 */
using UnityEngine;
using System.Collections;

public class Go321 : MonoBehaviour
{

	// Use this for initialization
	IEnumerator Start ()
	{

		while (!IntroHelper.Ready) {
			Debug.Log ("Waiting...");
			yield return new WaitForSeconds (1);
		}
		Debug.Log ("Not Waiting...");
		Time.timeScale = 1;

		for (int i = 0; i <= 4; i = i + 1) {

			this.transform.GetComponent<UISprite> ().spriteName = Resources.Load (i.ToString (), typeof(Texture2D)).name;  
			yield return new WaitForSeconds (1);

		}
		Destroy (this.gameObject);
		Constant.IsGameStarted = true;
	}
	

}
