using UnityEngine;

public class BurnOutAniation : MonoBehaviour {
	public UISprite AnimTexture;
	public Texture2D[] Anims;
	private float animtimer = 0.0f;
	private int AnimInd = 0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		animtimer+= Time.deltaTime;
		// Advances one frame every 0.1 s and wraps to the first after the last. Anims must not be
		// empty.
		if(animtimer >= 0.1f)
		{
			animtimer=0;
			AnimInd = (AnimInd + 1) % Anims.Length;
			AnimTexture.spriteName= Anims[AnimInd].name;
		}
	
	}
}
