// Stand-in for the app store: every purchase is answered unpaid and grants nothing.
using UnityEngine;

public class InappPurchases
{
	public static readonly InappPurchases instance = new InappPurchases();
	public static string removeAdId = "removeads";

	public void Purchase(string id) { Debug.Log("store: the purchase of " + id + " was not paid"); }
}
