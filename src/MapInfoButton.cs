/*
 * A popup button that works with the PlayStoryScript on StageButton. A press flashes the button,
 * then StageAction does one of two things. It either closes the popup through Cancel, or fades the
 * global listener volume to zero and starts GoNextStage, which loads the stage scene. With
 * genericcancel set, it also hides cancelobject.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class MapInfoButton : MonoBehaviour
{
	public	Texture[] activatebutton;
	public	AudioClip pushsound;
	public	GameObject StageButton;
	private	PlayStoryScript playstoryscript;
	public	bool buttonmap = true;
	public	bool confirmbutton = true;
	public	bool cancelbutton;
	public	bool genericcancel;
	public	GameObject cancelobject;
	public virtual void Start ()
	{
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
	
	/// <summary>
	/// The pressed flash, then the sounds and the fade or cancel in StageAction, and the generic
	/// cancel.
	/// </summary>
	public virtual IEnumerator TransitionScene ()
	{
		gameObject.guiTexture.texture = activatebutton[1];
		yield return new WaitForSeconds(0.1f);
		gameObject.guiTexture.texture = activatebutton[0];
		// StageAction runs as its own coroutine, so TransitionScene does not wait for the fade and
		// hides cancelobject in the same frame.
		StartCoroutine(StageAction());
		if(genericcancel)
			cancelobject.SetActive(false);
	}
	
	public virtual void FadeAudio ()
	{
	}
	
	/// <summary>
	/// Runs on a press, from TransitionScene.
	/// </summary>
	public virtual IEnumerator StageAction ()
	{
		if(buttonmap == true)
		{
			// With both confirmbutton and cancelbutton set, the push sound plays twice.
			if(confirmbutton == true)
				AudioSource.PlayClipAtPoint(pushsound, transform.position);
			// The cancel branch closes the popup and ends here, before the fade and the stage load.
			if(cancelbutton)
			{
				AudioSource.PlayClipAtPoint(pushsound, transform.position);
				playstoryscript = (PlayStoryScript)StageButton.GetComponent("PlayStoryScript");
				playstoryscript.Cancel();
				yield break;
			}
			// Nine 0.25 s waits step the volume from 0.9 down to 0, about 2.25 s in all.
			// GenericSceneSelect.Start sets it back to 1.
			AudioListener.volume = 0.9f;
			yield return new WaitForSeconds(0.25f);
			AudioListener.volume = 0.8f;
			yield return new WaitForSeconds(0.25f);
			AudioListener.volume = 0.7f;
			yield return new WaitForSeconds(0.25f);
			AudioListener.volume = 0.6f;
			yield return new WaitForSeconds(0.25f);
			AudioListener.volume = 0.5f;
			yield return new WaitForSeconds(0.25f);
			AudioListener.volume = 0.4f;
			yield return new WaitForSeconds(0.25f);
			AudioListener.volume = 0.3f;
			yield return new WaitForSeconds(0.25f);
			AudioListener.volume = 0.2f;
			yield return new WaitForSeconds(0.25f);
			AudioListener.volume = 0.1f;
			yield return new WaitForSeconds(0.25f);
			AudioListener.volume = 0;
			playstoryscript = (PlayStoryScript)StageButton.GetComponent("PlayStoryScript");
			// The coroutine belongs to this component, so it stops if this object is disabled or
			// destroyed before the load.
			StartCoroutine(playstoryscript.GoNextStage());
		}
	}
	
}
