/*
 * A button that plays its sound, shows a half-second pressed flash, waits 0.2 s and then loads the
 * scene named goToPage. In stage-select use it first clears StageSelect.DisableButton and stops
 * the persistent MainSong if one exists.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class NextScene : MonoBehaviour
{
	public	string goToPage = "mm";
	public	Texture[] activatebutton;
	public	AudioClip pushsound;
	public	bool StageSelectUse;
	private	MainSong mainsong;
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
		AudioSource.PlayClipAtPoint(pushsound, transform.position);
		gameObject.guiTexture.texture = activatebutton[1];
		yield return new WaitForSeconds(0.5f);
		gameObject.guiTexture.texture = activatebutton[0];
		yield return new WaitForSeconds(0.2f);
		if(StageSelectUse)
		{
			StageSelect.DisableButton = false;
			// The null check covers scenes reached without the song. StopAndDestroy resets
			// MainSong's flag so the music can start again later.
			if(GameObject.Find("MainSong") != null)
			{
				mainsong = (MainSong)GameObject.Find("MainSong").GetComponent("MainSong");
				mainsong.StopAndDestroy();
				Debug.Log("Song destroyed");
			}
		}
		Application.LoadLevel(goToPage);
	}
	
	public virtual void Main ()
	{
	}
	
}
