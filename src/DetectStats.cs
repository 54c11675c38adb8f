/*
 * Shows how many banshees and maps are unlocked. Except on first launch, it asks StoreData to
 * count objects, waits one second, shows each stored count minus one, and saves the "unlocked"
 * mark once all 72 banshees are counted.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class DetectStats : MonoBehaviour {
	private StoreData storedata;
	public int monscount;
	public int mapscount;
	public GameObject monscounttext;
	public GameObject mapscounttext;

	public virtual void  Start () {
		monscounttext.guiText.text = "Banshee : " + monscount + "3/72";
		mapscounttext.guiText.text = "Map Unlocked : " + mapscount + "1/60";
		storedata =	 (GameObject.Find("xmlstorage").GetComponent("StoreData") as StoreData);
		if (!storedata.firsttime) {
			StartCoroutine (CountObject());
		}
	}
	
	public virtual void  Update () {
		
	}

	public virtual IEnumerator  CountObject (){
		storedata.CountObject();
		yield return new WaitForSeconds(1);
		// Example: a stored monsCount of 73 shows 72/72 and sets collectall.
		monscount = storedata.monsCount - 1;
		mapscount = storedata.mapsCount - 1;
		monscounttext.guiText.text = "Banshee : " + monscount + "/72";
		mapscounttext.guiText.text = "Map Unlocked : " + mapscount + "/60";
		if (monscount == 72) {
			storedata.collectall = "unlocked";
			storedata.Save();
		}
	}
}
