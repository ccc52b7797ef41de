/*
 * Credits in-app purchases and switches between the buy and get panels. Purchase_0 to Purchase_2
 * and RemoveAds forward to BillingExample. Grants come in through the static flags G0 to G3, which
 * Update polls; it clears each flag before running its Grant method, so each set flag grants once.
 * Every grant sets "RemoveAds" to 1, and Grant_0 to Grant_2 also add 1000, 4000 or 10000 to
 * "TotalCash".
 */
using UnityEngine;

public class StoreManager : MonoBehaviour
{
    public GameObject BuyPanel;
    public GameObject GetPanel;
    public Notification Notify;
    public UILabel Price;
    /// <summary>
    /// These are static so code without a StoreManager reference can request a grant; the grant is
    /// applied on the next frame.
    /// </summary>
    public static bool G0 = false;
    public static bool G1;
    public static bool G2;
    public static bool G3;

    public BillingExample BE;
	
    void Start ()
    {
        
    }

    void Update()
    {

        if (G0)
        {
            G0 = false;
            Grant_0();
        }
        if (G1)
        {
            G1 = false;
            Grant_1();
        }
        if (G2)
        {
            G2 = false;
            Grant_2();
        }
        if (G3)
        {
            G3 = false;
            Grant_3();
        }
    }

    public void OpenBuyPanel()
    {
        BuyPanel.SetActive(true);
        GetPanel.SetActive(false);
    }
    public void closeBuyPanel()
    {
        GetPanel.SetActive(true);
        BuyPanel.SetActive(false);
    }

    public void Purchase_0()
    {
       // Purchase_0 maps to BE.Purchase_1, and the next two map the same way, shifted by one.
       BE.Purchase_1();
    }
    public void Purchase_1()
    {
       BE.Purchase_2();
    }
    public void Purchase_2()
    {
       BE.Purchase_3();
    }
    public void RemoveAds()
    {
       BE.RemoveAds();
    }
    private void Grant_0()
    {
        PlayerPrefs.SetFloat("TotalCash", PlayerPrefs.GetFloat("TotalCash", 0) + 1000);

        // Cash is stored as a float; "F0" prints it with no decimals, so 1000 shows as "1000".
        Price.text = "" + PlayerPrefs.GetFloat("TotalCash", 0).ToString("F0");
        Notify.MyText("Purchased");
        PlayerPrefs.SetInt("RemoveAds", 1);

    }
    private void Grant_1()
    {
        PlayerPrefs.SetFloat("TotalCash", PlayerPrefs.GetFloat("TotalCash", 0) + 4000);

        Price.text = "" + PlayerPrefs.GetFloat("TotalCash", 0).ToString("F0");
        Notify.MyText("Purchased");
        PlayerPrefs.SetInt("RemoveAds", 1);
    }
    private void Grant_2()
    {

        PlayerPrefs.SetFloat("TotalCash", PlayerPrefs.GetFloat("TotalCash", 0) + 10000);
        Price.text = "" + PlayerPrefs.GetFloat("TotalCash", 0).ToString("F0");
        Notify.MyText("Purchased");
        PlayerPrefs.SetInt("RemoveAds", 1);


    }
    private void Grant_3()
    {
        PlayerPrefs.SetInt("RemoveAds", 1);
    }

    /// <summary>
    /// Returns false with a notice unless reachability is via WiFi, so mobile data counts as
    /// offline.
    /// </summary>
    private bool InternetCheck()
    {
        if (iPhoneSettings.internetReachability == iPhoneNetworkReachability.ReachableViaWiFiNetwork)
        {
            return true;
        }
        else
        {
            Notify.MyText("Conncetion Error");
            return false;
        }

    }
  
}
