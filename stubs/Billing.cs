// Stand-in for the app store's billing service (not rebuilt): every purchase request answers unpaid,
// on the next frame, by raising purchaseFailedEvent with an error text and a code.
using System;
using UnityEngine;

public class Billing : MonoBehaviour
{
	public static event Action<string, int> purchaseFailedEvent;
	string productId;

	public static void purchase(string productId)
	{
		Debug.Log("Billing: purchase of " + productId + " asked");
		new GameObject("Billing").AddComponent<Billing>().productId = productId;
	}

	void Start()
	{
		string error = "Billing: " + productId + " was not paid";
		Debug.Log(error);
		purchaseFailedEvent?.Invoke(error, 1);
		Destroy(gameObject);
	}
}
