/*
 * Paints a car model with one of the MyTexts textures and animates it. In every scene except
 * "MyCars", Awake picks a texture index: the saved "MyColour" value for the player, or a stored or
 * random value for enemies. In "MyCars" the model spins, and NextColour or SetMyTexture repaint
 * it. Tires spin while Constant.IsGameStarted is true.
 */
using UnityEngine;

public class ShowRoomDisplay : MonoBehaviour
{
    public Texture2D[] MyTexts;
    /// <summary>
    /// Texture index used by NextColour; it starts at 0 on each load and does not read "MyColour".
    /// </summary>
    int ind;
    public GameObject[] MyTires;
    public int MyPrice;

    void Awake()
    {
        if (Application.loadedLevelName != "MyCars")
        {
            int ran=0;
            
			// Choose a colour for enemy cars
            if (transform.name.Contains("Enemy"))
			{	
				// The enemy colour is rolled in "0_Burn" and stored, so scene "0" shows the same
				// colour; in other scenes ran stays 0.
				if(Application.loadedLevelName == "0_Burn")
				{
					ran = Random.Range(0, MyTexts.Length);
					PlayerPrefs.SetInt("EnemyCarColour", ran);
				}
				if(Application.loadedLevelName == "0")
				{
					ran = PlayerPrefs.GetInt("EnemyCarColour", 0);
				}
			}
			// Apply chosen colour to player car
			else
			{
				ran = PlayerPrefs.GetInt("MyColour", 0);
			}
			    // Cars named with "Car1" or "Sunstorm" take the texture on Body/Surface only;
			    // other cars paint Body and each direct child of it.
			    if (transform.name.Contains("Car1") || transform.name.Contains("Sunstorm"))
                {
                    transform.FindChild("Body").FindChild("Surface").transform.renderer.material.mainTexture = MyTexts[ran];
                }
                else
                {
                    transform.FindChild("Body").transform.renderer.material.mainTexture = MyTexts[ran];
                    foreach(Transform t2 in transform.FindChild("Body").transform)
                    {
                        t2.transform.renderer.material.mainTexture = MyTexts[ran];
                }
                }
            
            
            
        }
    }
    void Update()
    {
        if (Application.loadedLevelName == "MyCars")
            transform.Rotate(new Vector3(0, 0.8f, 0));

        if (Constant.IsGameStarted)
        {
            for (int i = 0; i < MyTires.Length; i++)
            {
                MyTires[i].transform.Rotate(-50,0,0);
            }
        }

    }

    public void NextColour()
    {
        // Wraps back to the first texture: with four textures, 3 becomes 0.
        ind = (ind + 1) % MyTexts.Length ;
        Debug.Log(transform.name);
        if (transform.name.Contains("1") || transform.name.Contains("Sunstorm"))
        {
            transform.FindChild("Body").FindChild("Surface").transform.renderer.material.mainTexture = MyTexts[ind];
        }
        else
        {
            transform.FindChild("Body").transform.renderer.material.mainTexture = MyTexts[ind];
            foreach (Transform t2 in transform.FindChild("Body").transform)
            {
                t2.transform.renderer.material.mainTexture = MyTexts[ind];
            }
        }
        // Awake reads this stored index for the player car in later scenes.
        PlayerPrefs.SetInt("MyColour", ind);
    }

   
    /// <summary>
    /// The parameter hides the field, so this neither reads nor moves the NextColour position.
    /// </summary>
    public void SetMyTexture(int ind)
    {
        Debug.Log(transform.name);
        if (transform.name.Contains("1") || transform.name.Contains("Sunstorm"))
        {
            transform.FindChild("Body").FindChild("Surface").transform.renderer.material.mainTexture = MyTexts[ind];
        }
        else
        {
            transform.FindChild("Body").transform.renderer.material.mainTexture = MyTexts[ind];
            foreach (Transform t2 in transform.FindChild("Body").transform)
            {
                t2.transform.renderer.material.mainTexture = MyTexts[ind];
            }
        }
    }
 
}
