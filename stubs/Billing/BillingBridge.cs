// A stand-in for the mobile store's billing plug-in, written for this project (see README.md).
// The game sends its purchase requests to the plug-in's object by message: PurchaseItem01..04 from
// AndroidInApp, BuyCredit from PopupScript2. The store is not here, so every purchase answers
// unpaid and nothing is granted. Only a test's own call to AnswerPaid makes it answer paid; it then
// sends that answer back to its listener a frame later, as the store's callback would.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BillingBridge : MonoBehaviour
{
	/// <summary>The object that hears the store's answer.</summary>
	public GameObject listener;
	/// <summary>Every purchase asked for, oldest first.</summary>
	public readonly List<string> requests = new List<string>();
	string paidAnswer;

	/// <summary>For tests only: from now on a purchase is paid, answered with this message.</summary>
	public void AnswerPaid(string message) { paidAnswer = message; }

	public void PurchaseItem01() { Purchase("PurchaseItem01"); }
	public void PurchaseItem02() { Purchase("PurchaseItem02"); }
	public void PurchaseItem03() { Purchase("PurchaseItem03"); }
	public void PurchaseItem04() { Purchase("PurchaseItem04"); }
	public void BuyCredit() { Purchase("BuyCredit"); }

	void Purchase(string item)
	{
		requests.Add(item);
		if (paidAnswer == null)
			Debug.Log(item + ": unpaid");
		else
			StartCoroutine(Answer(paidAnswer));
	}

	IEnumerator Answer(string message)
	{
		yield return null;
		listener.SendMessage(message);
	}
}
