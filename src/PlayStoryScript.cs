/*
 * A stage button on a draggable map. Pressing an unlocked button while DragStuff.allowmovement is
 * true shows the popup menu and keeps allowmovement set. Cancel restores the idle texture, hides
 * the popup and clears allowmovement. GoNextStage records the page in a static field and loads the
 * matching PlayPage scene.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class PlayStoryScript : MonoBehaviour
{
	[NonSerialized]
	public static 	int currentpagenumber;
	public	int pagenumber;
	public	int pagelevel;
	public	bool @lock;
	public	Texture[] stagelockbutton;
	public	GameObject popupmenu;
	private	GameObject DragStuffObj;
	private	DragStuff dragstuff;
	public	bool lockmovement;
	static PlayStoryScript ()
	{
	}
	
	public virtual void Start ()
	{
		DragStuffObj = GameObject.Find("slidecontrol");
		dragstuff = (DragStuff)DragStuffObj.GetComponent("DragStuff");
		// stagelockbutton needs at least three textures: 0 idle, 1 pressed, 2 locked. An unlocked
		// button with a nonzero pagelevel keeps its assigned texture.
		if(@lock == true)
			gameObject.guiTexture.texture = stagelockbutton[2];
		else if(pagelevel == 0)
			gameObject.guiTexture.texture = stagelockbutton[0];
	}
	
	public virtual void Update ()
	{
		// Copied every frame, so TransitionScene sees the drag state from the latest Update.
		lockmovement = dragstuff.allowmovement;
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
		if(@lock == true)
			yield break;
		if(lockmovement == false)
			yield break;
		gameObject.guiTexture.texture = stagelockbutton[1];
		yield return new WaitForSeconds(0.2f);
		popupmenu.SetActive(true);
		dragstuff.allowmovement = true;
	}
	
	public virtual IEnumerator GoNextStage ()
	{
		if(@lock == true)
			yield break;
		currentpagenumber = pagenumber;
		yield return new WaitForSeconds(0.5f);
		// The {0:00} format pads to two digits: pagenumber 7 loads PlayPage07 and 12 loads
		// PlayPage12.
		Application.LoadLevel(String.Format("PlayPage{0:00}", pagenumber));
	}
	
	public virtual void Cancel ()
	{
		if(@lock == true)
			return;
		gameObject.guiTexture.texture = stagelockbutton[0];
		popupmenu.SetActive(false);
		dragstuff.allowmovement = false;
	}
	
	public virtual void Main ()
	{
	}
	
}
