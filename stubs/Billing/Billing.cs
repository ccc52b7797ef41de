// Stand-in for the app store's billing: no store is reached from here, so every purchase answers
// unpaid. Only a test's own call sets AnswersPaid.
using UnityEngine;

public static class Billing
{
	public static bool AnswersPaid;

	public static bool Purchase (string product)
	{
		Debug.Log ("Billing " + product + (AnswersPaid ? " paid" : " unpaid"));
		return AnswersPaid;
	}
}
