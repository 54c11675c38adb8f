/*
 * Drives an attack button: a touch or click shows a short press animation and plays a sound.
 * Unless the skill is locked, it then tells the shared RollButton whether this is a basic or super
 * attack, starts its dice roll, closes the parent's door and moves the character info panel. The
 * static lockroll flag is shared by every ButtonAttack and lets only one press run at a time,
 * until the sequence ends about 4.6 seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ButtonAttack : MonoBehaviour
{
	private RollButton rollbutton;
	private TransAsset transasset;
	private CardClick cardclick;
	
	public AudioClip soundclick;
	public Texture[] activatebutton;
	[System.NonSerialized]
	public static bool lockroll;
	public GameObject ParentButton;
	public bool FunctionBasic;	// basic attack
	public bool FunctionSuper;	// super attack
	
	/// <summary>
	/// Drops by one on each super press; with 3, three super attacks run, and after that presses
	/// give only the click feedback.
	/// </summary>
	public int SuperNumber = 3;		// number of time allow use super skill
	public GameObject SuperNumberText;
	
	public bool LockSkill;		// disable skill button
	public int ButtonID = 1;	// ButtonID
	public string SkillName;
	
	// Use this for initialization
	public virtual IEnumerator Start () 
	{		
		rollbutton = GameObject.Find("ButtonRoll").GetComponent("RollButton") as RollButton;
		// Clears any lock left over from earlier, since a static value is not reset when this
		// object is created.
		ButtonAttack.lockroll = false;
		// The card lookup waits three seconds, so SkillName and the count label stay unset until
		// then.
		yield return new WaitForSeconds(3);

		
		// ButtonID 1, 2 or 3 picks MonsterCard01, 02 or 03; any other value leaves cardclick and
		// the label untouched.
		if (ButtonID == 1)
		{
			cardclick = GameObject.Find("MonsterCard01").GetComponent("CardClick") as CardClick;	
			SkillName = cardclick.SkillName;
			SuperNumberText.guiText.text = " x " + SuperNumber;
		}
		else if (ButtonID == 2)
		{
			cardclick = GameObject.Find("MonsterCard02").GetComponent("CardClick") as CardClick;	
			SkillName = cardclick.SkillName;
			SuperNumberText.guiText.text = " x " + SuperNumber;
		}
		else if (ButtonID == 3)
		{
			cardclick = GameObject.Find("MonsterCard03").GetComponent("CardClick") as CardClick;	
			SkillName = cardclick.SkillName;
			SuperNumberText.guiText.text = " x " + SuperNumber;
		}
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		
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
							// Only the first touch that hits the button while unlocked starts
							// SendInfo, because lockroll is true for any later touch in the same
							// frame.
							if (!ButtonAttack.lockroll)
							{
								StartCoroutine(SendInfo());
								ButtonAttack.lockroll = true;
							}
						}
				    }
				}
			}
		}		
	}
	
	public virtual void OnMouseDown()	// for desktop
	{		
		if (!ButtonAttack.lockroll)
		{
			StartCoroutine(SendInfo());
			ButtonAttack.lockroll = true;
		}
	}
	
	public virtual IEnumerator SendInfo()
	{
		// Shows activatebutton[1] for 0.1 s and then goes back to [0], so the array needs at least
		// two textures.
		gameObject.guiTexture.texture = activatebutton[1];
		yield return new WaitForSeconds(.1f);
		gameObject.guiTexture.texture = activatebutton[0];
		AudioSource.PlayClipAtPoint(soundclick, transform.position);
		
		if (!LockSkill)
		{
			
			// FunctionBasic wins if both flags are set; if neither is set, RollDice still runs
			// with whatever flags RollButton already had.
			if (FunctionBasic)
			{
				rollbutton.basicattack = true;
				rollbutton.superattack = false;
			}
			else if (FunctionSuper)
			{
				rollbutton.basicattack = false;
				rollbutton.superattack = true;
				
				// decrease limit use skill
				SuperNumber--;
				SuperNumberText.guiText.text = " x " + SuperNumber;				
			}
			
			yield return new WaitForSeconds(.5f);
			StartCoroutine(rollbutton.RollDice());
			
			// closedoor
			transasset = ParentButton.GetComponent("TransAsset") as TransAsset;
			transasset.CloseDoor();	
			
			// hp down -0.09f
			Vector3 characterhp = GameObject.Find("characterinfo").transform.position;
			characterhp.y = -0.09f;
			GameObject.Find("characterinfo").transform.position = characterhp;		
			
			// waiting for next attack
			yield return new WaitForSeconds(4);
	
			// This check runs after the 4 s wait, so the lock set here only affects the next
			// press.
			if (FunctionSuper)
			{
				if (SuperNumber <= 0)
				{
					LockSkill = true;
					Debug.Log("skill locked");
				}
			}
			
			ButtonAttack.lockroll = false;
			Debug.Log("buttonattack wait bug");
		}
		else if (LockSkill)
		{
			// A locked skill gets only the click feedback, and the lock is released at once so
			// other buttons stay usable.
			ButtonAttack.lockroll = false;
		}
	}
	
	/// <summary>
	/// Hides the roll controls on all three cards and unlocks them; unlike ButtonHideMenu, it does
	/// no null check, so all three cards must exist.
	/// </summary>
	public virtual void HideButton()
	{
		cardclick = GameObject.Find("MonsterCard01").GetComponent("CardClick") as CardClick;
		cardclick.hideroll();
		cardclick.lockcard = false;

		cardclick = GameObject.Find("MonsterCard02").GetComponent("CardClick") as CardClick;
		cardclick.hideroll();
		cardclick.lockcard = false;
	
		cardclick = GameObject.Find("MonsterCard03").GetComponent("CardClick") as CardClick;
		cardclick.hideroll();
		cardclick.lockcard = false;
	}
}
