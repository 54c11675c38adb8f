/*
 * Drives one stage button. Start reads the stage's lock string from StoreData and shows texture 2
 * when locked or texture 0 when open. It also loads the reward from the boss gold table. A new
 * touch inside the texture, or a mouse click, runs TransitionScene. That sets the shared static
 * DisableButton, flashes texture 1 for 0.1 s and opens the popup showing the reward.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]

public class StageSelect : MonoBehaviour
{
	private StoreData storedata;
	private ChaStats chastats;
	public Texture[] activatebutton;
	public GameObject popupmenu;
	public GameObject popuptext;
	[NonSerialized]
	public static bool DisableButton;
	public bool StageLocked = true;
	public int StageId;
	public int BossId;	
	public int Reward;

	IEnumerator Start () 
	{
		DisableButton = false;
		
		storedata = GameObject.Find("xmlstorage").GetComponent("StoreData") as StoreData;
		chastats = GameObject.Find("Main Stats").GetComponent("ChaStats") as ChaStats;
		
		yield return new WaitForSeconds(0.1f);
		// Any value other than "unlocked" or "locked" leaves StageLocked at its inspector value,
		// which defaults to true.
		if(storedata.stage[StageId] == "unlocked")
		StageLocked = false;
		if(storedata.stage[StageId] == "locked")
		StageLocked = true;
		
		yield return new WaitForSeconds(0.1f);
		
		if(StageLocked == true)
		gameObject.guiTexture.texture = activatebutton[2];
		if(!StageLocked)
		gameObject.guiTexture.texture = activatebutton[0];
		
		Reward = chastats.BossGold[BossId];
	}
	
	void Update ()
	{
		if (!DisableButton && !StageLocked && GetComponent<GUITexture>().enabled == true)
		{
		if (Input.touchCount > 0)
		{
			// Every touch is checked, so two touches beginning inside the button in the same frame
			// each start a transition.
			for (int i = 0; i < Input.touchCount; ++i)
		    {
				Touch touch = Input.GetTouch(i);
				
				if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
		        {
	StartCoroutine(TransitionScene());
			
		        }
		    }
		}
	  }
	}

	void OnMouseDown () 
	{
		if (!DisableButton && !StageLocked)
		StartCoroutine(TransitionScene());
	}
	
	IEnumerator TransitionScene()
	{
		DisableButton = true;
		gameObject.guiTexture.texture = activatebutton[1];
		
		yield return new WaitForSeconds(0.1f);
		gameObject.guiTexture.texture = activatebutton[0];
		
		popupmenu.SetActive(true);
		popuptext.SetActive(true);
		popuptext.guiText.text = "" + Reward+ "  " + "Crystals";
	}
}
