using UnityEngine;

/// <summary>
/// Asks the store's billing for each product; a paid answer sets StoreManager's grant flag.
/// </summary>
public class BillingExample : MonoBehaviour {

	public void Purchase_1 () {
		if (Billing.Purchase ("com.cash.1000"))
			StoreManager.G0 = true;
	}

	public void Purchase_2 () {
		if (Billing.Purchase ("com.cash.4000"))
			StoreManager.G1 = true;
	}

	public void Purchase_3 () {
		if (Billing.Purchase ("com.cash.10000"))
			StoreManager.G2 = true;
	}

	public void RemoveAds () {
		if (Billing.Purchase ("com.removeads"))
			StoreManager.G3 = true;
	}
}
