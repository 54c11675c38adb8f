/*
 * Shows a "Shake" button that starts the LoadToScene coroutine on the StoreData component of the
 * "xmlstorage" object, which Start caches.
 */
using UnityEngine;

public class LoadLevelAdd : MonoBehaviour
{
	StoreData storedata;
	public GameObject testobj;
	
    public void  Start (){
    	testobj = GameObject.Find("xmlstorage");
    	storedata = (StoreData)(testobj.GetComponent("StoreData"));
    }
    
    public void  OnGUI (){
        if (GUI.Button (new Rect (20, 40, 80, 20), "Shake")){		
			StartCoroutine(storedata.LoadToScene()); 
        }
    }
    
    public void  Main (){}
}
