/*
 * Represents one equipment slot. After a delayed Start, it loads the slot's saved weapon name and
 * id from StoreData, records them in ButtonSave and shows that weapon's icon. When a collider
 * tagged "weaponcollider" enters, the slot takes the weapon currently selected in NextDetect and
 * records it in ButtonSave. It then clears any slot in otherslot that holds the same weapon, so
 * one weapon occupies one slot.
 */
using System;
using System.Collections;
using UnityEngine;

public class SlotEquip : MonoBehaviour
{
	NextChangeObj nextchangeobj;
	NextDetect nextdetect;
	ButtonSave buttonsave;
	
	SlotEquip slotequip;
	SlotEquip slotequip01;
	SlotEquip slotequip02;
	
	StoreData storedata;
	WeaponData weapondata;
	public Texture[] weapongui;
	public GameObject SlotEquipGui;
	
	public int SlotNumber= 1;
	public int weaponID;
	
	public String weaponname;
	
	public GameObject buttonobject;
	public GameObject equipedweapon;
	
	public GameObject otherslot01;
	public GameObject otherslot02;
	public GameObject[] otherslot;
	
	public int SlotTotal= 1;
	
    public IEnumerator  Start (){
        // Components are cached only after 0.25 seconds, so a trigger arriving earlier finds
        // nextdetect and buttonsave still null.
        yield return new WaitForSeconds(0.25f);
    	nextdetect = (NextDetect)(GameObject.Find("boardtouch").GetComponent("NextDetect"));
    	buttonsave = (ButtonSave)(buttonobject.GetComponent("ButtonSave"));
    	SlotEquipGui.guiTexture.texture = weapongui[SlotNumber];
    	// SlotNumber is 1-based for the ButtonSave and StoreData arrays, so slot 1 uses index 0,
    	// but it indexes weapongui directly.
    	buttonsave.slotname[SlotNumber - 1] = weaponname; 
		SlotEquipGui.guiTexture.enabled = false;
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(DefaultSelection());
    }
    
    public void  Update (){
    }
    
    public void  OnTriggerEnter ( Collider other  ){
    	if (other.gameObject.tag == "weaponcollider"){
    		SlotEquipGui.guiTexture.enabled = true;
    		
    		// weapongui is indexed by the raw weaponid, while NextDetect uses weaponid - 1, so id
    		// 3 shows weapongui[3] here and texture 2 there.
    		SlotEquipGui.guiTexture.texture = weapongui[nextdetect.weaponid];
    		weaponname = nextdetect.weaponname;
    		buttonsave.slotname[SlotNumber - 1] = nextdetect.weaponname;
    		buttonsave.slotID[SlotNumber - 1] = nextdetect.weaponid;
    		equipedweapon = nextdetect.aimplatform;
    		nextchangeobj = (NextChangeObj)(GameObject.Find(weaponname).GetComponent("NextChangeObj"));
    		nextchangeobj.equippedslot = gameObject;
    		
    		for ( int i=0; i < otherslot.Length; i++) {
    		slotequip = (SlotEquip)otherslot[i].GetComponent("SlotEquip");
				if (equipedweapon == slotequip.equipedweapon){
    				slotequip.equipedweapon = null;
    				slotequip.ClearSlot();
    			}
    		}
    		
    		if(weaponname == null){
    			SlotTotal = 0;
    		}else{
    			SlotTotal = 1;
    		}
    	}
    }
    
    
    public void  ClearSlot (){
    	SlotEquipGui.guiTexture.enabled = false;
    	weaponname = null;
    	SlotTotal = 0;
    }
    
    public IEnumerator  DefaultSelection (){
    	storedata = (StoreData)(GameObject.Find("xmlstorage").GetComponent("StoreData"));
    	weaponID = storedata.usedID[SlotNumber - 1];
    	weaponname = storedata.slot[SlotNumber - 1];
    	buttonsave.slotname[SlotNumber - 1] = weaponname;
    	buttonsave.slotID[SlotNumber - 1] = weaponID;
    	equipedweapon = GameObject.Find(weaponname);
    	yield return new WaitForSeconds(0.1f);
    	
    	SlotEquipGui.guiTexture.enabled = true;
    	SlotEquipGui.guiTexture.texture = weapongui[weaponID];
		Debug.Log("defaulselection activated");
    }
    
    
    public void  Main (){}
}
