/*
 * Cancel button: a touch or click clears CardClick.ultimatelock, then hides the roll controls and
 * releases the lock on each monster card that exists. It also moves the character info panel to y
 * = -0.09.
 */
using UnityEngine;

[System.Serializable]
public class ButtonHideMenu : MonoBehaviour
{
	private CardClick cardclick;
	private CardClick cardclick1;
	private CardClick cardclick2;
	
	// Use this for initialization
	public virtual void Start () 
	{
	}
		
	// Update is called once per frame
	public virtual void Update () 
	{
		
		// HideButton runs once for each touch that begins on the texture, and running it again
		// just sets the same values.
		if (this.guiTexture.enabled)
		{
			if (Input.touchCount > 0)	// for mobile device
			{
				for (int i=0;i<Input.touchCount;i++)
				{
					Touch touch = Input.GetTouch(i);
			        
				    if (touch.phase==TouchPhase.Began)
				    {  			
						if (this.guiTexture.HitTest(touch.position))
						{
							HideButton();
						}
				    }
				}
			}
		}		
	}
	
	public virtual void OnMouseDown()	// for desktop
	{
		HideButton();
	}
	
	public virtual void HideButton()
	{
		CardClick.ultimatelock = false;
		Debug.Log("cancel card");
		
		// Each card is found by name and skipped if it is missing, so the button still works with
		// fewer than three cards on screen.
		if (GameObject.Find("MonsterCard01") != null)
		{
			cardclick = GameObject.Find("MonsterCard01").GetComponent("CardClick") as CardClick;
			cardclick.hideroll();
			cardclick.lockcard = false;
		}

		if (GameObject.Find("MonsterCard02") != null)
		{
			cardclick1 = GameObject.Find("MonsterCard02").GetComponent("CardClick") as CardClick;
			cardclick1.hideroll();
			cardclick1.lockcard = false;
		}
		
		if (GameObject.Find("MonsterCard03") != null)
		{
			cardclick2 = GameObject.Find("MonsterCard03").GetComponent("CardClick") as CardClick;
			cardclick2.hideroll();
			cardclick2.lockcard = false;
		}		
		
		if (GameObject.Find("characterinfo") != null)
		{
			// hp down -0.09f
			Vector3 characterhp = GameObject.Find("characterinfo").transform.position;
			characterhp.y = -0.09f;
			GameObject.Find("characterinfo").transform.position = characterhp;		
		}
	}
}
