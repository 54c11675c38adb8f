/*
 * Tracks whether one purchasable item is locked, keeping its renderer and the flags on the sibling
 * NextChangeObj and MouseUsage in step with StoreData. Start finds StoreData and the pop-up
 * button, waits half a second, reads the price and runs ReadStatus. UnlockedWeapon either spends
 * gold to unlock the item or shows the not-enough pop-up. ShowBatchLock writes why a batch-locked
 * item cannot be taken.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WeaponData : MonoBehaviour
{
	StoreData storedata;
	NextChangeObj nextchangeobj;
	ButtonPopUpScript buttonpopupscript;
	MouseUsage mouseusage;
	PlayerData playerdata;
	GameObject xmlstorage;
	public int weaponid;
	public int weaponprice;
	public bool locked;
	public int batchlockID;
	public bool batchlock;
	/// <summary>
	/// These values hold until Start overwrites the price from StoreData.
	/// </summary>
	public WeaponData() {
		weaponprice = 100;
		locked = true;
	}
	
	public virtual IEnumerator Start() {
		xmlstorage = GameObject.Find("xmlstorage");
		storedata = (xmlstorage.GetComponent("StoreData") as StoreData);
		nextchangeobj = (gameObject.GetComponent("NextChangeObj") as NextChangeObj);
		buttonpopupscript = (GameObject.Find("boardtouch").GetComponent("ButtonPopUpScript") as ButtonPopUpScript);
		yield return new WaitForSeconds(0.5f);
		// Prices are indexed from zero, while weapon states use weaponid directly. For example,
		// weaponid 3 reads weaponprice[2] but weapon[3].
		weaponprice = storedata.weaponprice[weaponid - 1];
		ReadStatus();
	}
	
	public virtual void Update() {
	}
	
	public virtual void ReadStatus() {
		// A state that is neither "unlocked" nor "locked" changes nothing.
		if(storedata.weapon[weaponid] == "unlocked") {
			nextchangeobj.locked = false;
			locked = false;
			gameObject.renderer.enabled = true;
			Debug.Log("item available" + gameObject.name);
		}
		else if(storedata.weapon[weaponid] == "locked") {
			// An item whose batch is closed is hidden and flagged batchlock on itself, MouseUsage
			// and NextChangeObj. It still gets the ordinary locked settings below.
			if(!storedata.batchlock[batchlockID]) {
				gameObject.renderer.enabled = false;
				mouseusage = (gameObject.GetComponent("MouseUsage") as MouseUsage);
				mouseusage.batchlock = true;
				batchlock = true;
				nextchangeobj.batchlock = true;
				Debug.Log("Batch 01 Locked" + gameObject.name);
			}
			nextchangeobj.locked = true;
			locked = true;
			gameObject.renderer.enabled = false;
		}
	}
	
	public virtual IEnumerator UnlockedWeapon() {
		// The price is the one read in Start. Example: gold 250 and price 100 leave 150 gold and
		// mark weapon[weaponid] as unlocked.
		if(storedata.gold < weaponprice) {
			buttonpopupscript.NotEnoughRequirement();
		}
		else if(storedata.gold >= weaponprice) {
			storedata.gold = storedata.gold - weaponprice;
			// Clearing locked before calling ButtonStatus makes it hide the pop-up button's
			// texture.
			buttonpopupscript.locked = false;
			buttonpopupscript.ButtonStatus();
			storedata.weapon[weaponid] = "unlocked";
			Debug.Log("unlocking weapon");
			// One frame passes before this object's own flags and renderer switch to unlocked.
			yield return null;
			nextchangeobj.locked = false;
			locked = false;
			gameObject.renderer.enabled = true;
		}
		Debug.Log("trying to unlock " + gameObject.name);
	}
	
	public virtual void ShowBatchLock() {
		// All three texts are cleared, but only TextDiscription is refilled. A batchlockID outside
		// 1 to 13 leaves it empty.
		GameObject.Find("TextDiscription").guiText.text = "";
		GameObject.Find("TextDiscription2").guiText.text = "";
		GameObject.Find("Text_MonsterName").guiText.text = "";
		if(batchlockID == 1) {
			GameObject.Find("TextDiscription").guiText.text = "Your need to defeat Euryale " + "\n" + "to recruit her";
		}
		else if(batchlockID == 2) {
			GameObject.Find("TextDiscription").guiText.text = "You need to defeat Maura " + "\n" + "to recruit her";
		}
		else if(batchlockID == 3) {
			GameObject.Find("TextDiscription").guiText.text = "You need to defeat Freya " + "\n" + "to recruit her";
		}
		else if(batchlockID == 4) {
			GameObject.Find("TextDiscription").guiText.text = "You need to defeat Eliana " + "\n" + "to recruit her";
		}
		else if(batchlockID == 5) {
			GameObject.Find("TextDiscription").guiText.text = "You need to defeat Fidela " + "\n" + "to recruit her";
		}
		else if(batchlockID == 6) {
			GameObject.Find("TextDiscription").guiText.text = "You need to defeat Cataline " + "\n" + "to recruit her";
		}
		else if(batchlockID == 7) {
			GameObject.Find("TextDiscription").guiText.text = "You need to defeat Nerissa " + "\n" + "to recruit her";
		}
		else if(batchlockID == 8) {
			GameObject.Find("TextDiscription").guiText.text = "You need to defeat Echidna " + "\n" + "to recruit her";
		}
		else if(batchlockID == 9) {
			GameObject.Find("TextDiscription").guiText.text = "You need to defeat Delphi " + "\n" + "to recruit her";
		}
		else if(batchlockID == 10) {
			GameObject.Find("TextDiscription").guiText.text = "You need to defeat Decima " + "\n" + "to recruit her";
		}
		else if(batchlockID == 11) {
			GameObject.Find("TextDiscription").guiText.text = "You need to defeat Raisel " + "\n" + "to recruit her";
		}
		else if(batchlockID == 12) {
			GameObject.Find("TextDiscription").guiText.text = "You need to defeat Latanya " + "\n" + "to recruit her";
		}
		else if(batchlockID == 13) {
			GameObject.Find("TextDiscription").guiText.text = "You can't recruit her, unless " + "\n" + "you have already defeat Ursula ";
		}
	}
	
}

//REQUIRES VAR : weaponid
//REQUIRES VAR : weaponprice
//REQUIRES VAR : locked
