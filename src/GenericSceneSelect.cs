/*
 * A button that plays a sound and flashes its pressed texture when touched or clicked. It can then
 * show a loading object and, after TimeDelayAfterPress seconds, load the scene named by pagename.
 * It can also stop and remove the persistent MainSong object.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class GenericSceneSelect : MonoBehaviour
{
	public	Texture[] activatebutton;
	public	AudioClip pushsound;
	public	string pagename;
	public	float TimeDelayAfterPress = .25f;
	public	bool StageSelect = true;
	public	bool SkipChatBegin;
	public	bool SkipChatEnd;
	public	bool RestartLevel;
	public	bool DestroySong;
	public	GameObject loadingGUI;
	private	MainSong mainsong;
	public virtual void Start ()
	{
		// Restores full listener volume, which MapInfoButton's fade leaves at zero.
		AudioListener.volume = 1;
	}
	
	public virtual void Update ()
	{
		if(guiTexture.enabled)
		{
			if(Input.touchCount > 0){
			    for(int i = 0; i < Input.touchCount; i++){
					Touch touch = Input.GetTouch(i);
					if( touch.phase == TouchPhase.Began && guiTexture.HitTest( touch.position))
						StartCoroutine(TransitionScene());
			    }
			}
		}	
			
	}
	
	public virtual void OnMouseDown ()
	{
		StartCoroutine(TransitionScene());
	}
	
	public virtual IEnumerator TransitionScene ()
	{
		if(StageSelect){
			AudioSource.PlayClipAtPoint(pushsound, transform.position);
			gameObject.guiTexture.texture = activatebutton[1];
			yield return new WaitForSeconds(0.5f);
			gameObject.guiTexture.texture = activatebutton[0];
			if(loadingGUI != null)
				loadingGUI.SetActive(true);
			yield return new WaitForSeconds(TimeDelayAfterPress);
			Application.LoadLevel(pagename);
		}
		// StopAndDestroy clears MainSong's static flag, so a later MainSong instance can persist
		// again. The extra Destroy targets the same object.
		if(DestroySong){
			mainsong = (MainSong)GameObject.Find("MainSong").GetComponent("MainSong");
			mainsong.StopAndDestroy();
			Destroy(GameObject.Find("MainSong"));
		}
	}
	
	public virtual void Main ()
	{
	}
	
}
