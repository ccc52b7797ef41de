// Stand-in for the NGUI widget kit: the widget fields this project sets. A touch reaches the
// touched object as OnPress(true/false) and OnClick, and a button's handler as a message to the
// object that holds it (the host's part: the example's send command).
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
}

public class UITexture : MonoBehaviour
{
	public Texture mainTexture;
}

public class UIScrollView : MonoBehaviour
{
	public void MoveRelative (Vector3 relative)
	{
		transform.localPosition += relative;
	}
}
