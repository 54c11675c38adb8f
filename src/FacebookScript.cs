/*
 * A touch- or click-driven button that flashes its pressed texture and then acts on the first
 * enable flag that is set, checked in this order: Facebook, Weibo, Weibo connect, then cancel. The
 * social branches show the shared popup with a message and set a one-time flag on the StoreData
 * component of the xmlstorage object. The message and flag update run only while that flag is
 * false, and later presses just log. Start must run before any press, because TransitionScene
 * reads storedata.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class FacebookScript : MonoBehaviour
{
	private	StoreData storedata;
	public	AudioClip pushsound;
	public	Texture[] activatebutton;
	public	bool EnableCancel;
	public	bool EnableFacebook;
	public	bool EnableWeibo;
	public	bool EnableWeiboConnect;
	public	GameObject PopUp;
	public	GameObject PopUpText;
	public virtual void Start ()
	{
		// Looked up by object name and component name, so the scene needs an object called
		// xmlstorage that carries StoreData.
		storedata = (StoreData)GameObject.Find("xmlstorage").GetComponent("StoreData");
	}
	
	public virtual void Update ()
	{
		if(Input.touchCount > 0){
		    for(int i = 0; i < Input.touchCount; i++){
				Touch touch = Input.GetTouch(i);
				// Each new touch inside the button's screen rectangle starts its own coroutine, so
				// two fingers landing in one frame run the action twice.
				if( touch.phase == TouchPhase.Began && guiTexture.HitTest( touch.position))
					StartCoroutine(TransitionScene());
		    }
		}
	}
	
	public virtual void OnMouseDown ()
	{
		StartCoroutine(TransitionScene());
	}
	
	public virtual IEnumerator TransitionScene ()
	{
		AudioSource.PlayClipAtPoint(pushsound, transform.position);
		gameObject.guiTexture.texture = activatebutton[1];
		// activatebutton needs at least two textures: index 1 shows for half a second, then index
		// 0 restores the idle look.
		yield return new WaitForSeconds(0.5f);
		gameObject.guiTexture.texture = activatebutton[0];
		if(EnableFacebook)
		{
			if(storedata.FaceBookDone == false)
			{
				PopUp.SetActive(true);
				PopUpText.guiText.text = "Thank you for liking us." + "\n" + "Reward you 100g";
				storedata.FaceBookDone = true;
				// The flag and the gold change before Save, so both are written together.
				storedata.gold += 100;
				storedata.Save();
				Debug.Log("Give gold for a Facebook like");
			}
			else if(storedata.FaceBookDone){
				Debug.Log("You already rewarded Facebook");
			}
			Application.OpenURL("https://www.facebook.com/cymenix");
		}
		else if(EnableWeibo)
		{
			if(storedata.WeiboDone == false)
			{
				PopUp.SetActive(true);
				PopUpText.guiText.text = "Give us a WB like and get a 100gold reward.";
				storedata.WeiboDone = true;
				storedata.gold += 100;
				Debug.Log("Give gold for a Weibo like");
			}
			else if(storedata.WeiboDone){
				Debug.Log("You already rewarded Weibo");
			}
			Application.OpenURL("http://www.weibo.com/");
		}
		else if(EnableWeiboConnect)
		{
			if(storedata.WBConnectDone == false)
			{
				PopUp.SetActive(true);
				PopUpText.guiText.text = "Give us a WBConnect status and get a 100gold reward.";
				storedata.WBConnectDone = true;
				Debug.Log("Give gold for a Weibo like");
			}
			else if(storedata.WBConnectDone){
				Debug.Log("You already rewarded WeiboConnect");
			}
			// A one-second pause keeps the popup on screen before the level load replaces the
			// scene.
			yield return new WaitForSeconds(1);
			Application.LoadLevel("UniWeiboDemo");
		}
		else if(EnableCancel)
		{
			 PopUp.SetActive(false);
		}
	}
	
	public virtual void Main ()
	{
	}
	
}
