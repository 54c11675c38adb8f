/*
 * Debug buttons drawn with immediate-mode GUI. They save stages or experience through StoreData,
 * or rewrite the stage and weapon unlock arrays.
 */
using System;
using UnityEngine;
[Serializable]
public class ResetFile : MonoBehaviour
{
	private	StoreData storedata;
	public virtual void Start ()
	{
		storedata = (StoreData)GameObject.Find("xmlstorage").GetComponent("StoreData");
	}
	
	public virtual void OnGUI ()
	{
		if(GUI.Button(new Rect(20,40,80,20), "SaveStage"))
		{
			storedata.SaveStage();
		}	
		if(GUI.Button(new Rect(20,80,80,20), "Set Stage"))
		{
			int i;
			// Locks entries 0 to 60 and then unlocks the first two, so stage needs at least 61
			// entries and weapon needs at least 73.
			for(i = 0; i < 61; i++)
			{
				storedata.stage[i] = "locked";
			}
			storedata.stage[0] = "unlocked";
			storedata.stage[1] = "unlocked";
		}	
		if(GUI.Button(new Rect(20,120,80,20), "Set Weapon"))
		{
			int i;
			for(i = 0; i < 73; i++)
			{
				storedata.weapon[i] = "locked";
			}
			storedata.weapon[0] = "unlocked";
			storedata.weapon[1] = "unlocked";
			storedata.weapon[9] = "unlocked";
			storedata.weapon[53] = "unlocked";
			storedata.weapon[37] = "unlocked";
			storedata.Save();
		}	
		if(GUI.Button(new Rect(20,160,80,20), "Save Exp"))
		{
			storedata.SaveExp();
		}
	}
	
	public virtual void Main ()
	{
	}
	
}
