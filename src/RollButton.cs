/*
 * Runs one die roll for the card game. Start moves the die to x = 100, finds the camera shaker and
 * roll counter, and after one second collects every object tagged "Card". RollDice copies the
 * chosen attack type onto every card's CardClick, then picks a face from 1 to 6 (always 6 while
 * bless is set). It plays that face's animation, sound and result GUI, records the face and clears
 * bless. dicedoneRoll and doneRoll then pass the stored randomNumber to the character card's
 * CardClick coroutines, so RollDice must finish before either runs.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class RollButton : MonoBehaviour
{
	public AudioClip dicesound;
	public AudioClip resultsound;
	public Texture[] activatebutton;
	public GameObject[] DiceResultGui;
	public GameObject[] AllCards;
	public GameObject chacards;
	public int randomNumber;
	public GameObject dice;
	public GameObject charactercard;
	private CardClick cardclick;
	private CardClick allcardclick;
	public bool lockroll;
	private CameraShake camerashake;
	private TransAsset transasset1;
	private TransAsset transasset2;
	private TransAsset transasset3;
	public bool basicattack;
	public bool superattack;
	private RollCount rollcount;
	public bool bless;
	private GameObject dicemain;
	/// <summary>
	/// Seconds each result GUI stays visible; the constructor assigns the same value of 2.
	/// </summary>
	private float diceduration = 2;
	private GameObject shaker;
	private GameObject buttonplatform;
	
	public virtual IEnumerator  Start()
	{
		dice.SetActive(false);
		var dicePosition = dice.transform.position;
		// Only x changes, so y and z stay as placed in the scene; doneRoll repeats this move after
		// each roll.
		dicePosition.x = 100;
		dice.transform.position = dicePosition;
		chacards = GameObject.Find("ChaCards");
		shaker = GameObject.Find("CameraShaker");
		camerashake = (CameraShake) shaker.GetComponent("CameraShake");
		rollcount = (RollCount) GameObject.Find("RollCounter").GetComponent("RollCount");
		// AllCards is filled only after this one-second wait; a RollDice call before then uses
		// whatever AllCards already holds.
		yield return new WaitForSeconds(1);
		AllCards = GameObject.FindGameObjectsWithTag("Card");
	}
	
	public virtual IEnumerator  RollDice()
	{
		for (int i = 0; i < AllCards.Length; i++)
		{
			allcardclick = (CardClick) AllCards[i].GetComponent("CardClick");
			// basicattack wins if both flags are set; if neither is set, each card keeps its
			// current flags.
			if (basicattack)
			{
				allcardclick.basicattack = true;
				allcardclick.superattack = false;
			}
			else
			{
				if (superattack)
				{
					allcardclick.basicattack = false;
					allcardclick.superattack = true;
				}
			}
		}
		// Stays true for the whole roll and is cleared only in doneRoll.
		lockroll = true;
		// The integer overload excludes its upper bound, so this gives 1 to 6; with bless,
		// Range(6, 7) can only return 6.
		randomNumber = UnityEngine.Random.Range(1, 7);
		if (bless)
		{
			randomNumber = UnityEngine.Random.Range(6, 7);
		}
		AudioSource.PlayClipAtPoint(dicesound, transform.position);
		yield return null;
		dice.SetActive(true);
		// Every branch runs the same sequence, so face n plays clip "num" + n and shows
		// DiceResultGui[n - 1]; for a 4 that is "num4" and index 3. The array therefore needs six
		// entries. One roll takes 1 s + clip length + diceduration + 0.2 s.
		if (randomNumber == 6)
		{
			yield return new WaitForSeconds(1);
			dice.animation.Play("num6");
			yield return new WaitForSeconds(dice.animation["num6"].length);
			DiceResultGui[5].SetActive(true);
			AudioSource.PlayClipAtPoint(resultsound, transform.position);
			yield return new WaitForSeconds(diceduration);
			DiceResultGui[5].SetActive(false);
			yield return new WaitForSeconds(0.2f);
			Debug.Log("Ultimate power 6!!!!");
		}
		else
		{
			if (randomNumber == 5)
			{
				yield return new WaitForSeconds(1);
				dice.animation.Play("num5");
				yield return new WaitForSeconds(dice.animation["num5"].length);
				DiceResultGui[4].SetActive(true);
				AudioSource.PlayClipAtPoint(resultsound, transform.position);
				yield return new WaitForSeconds(diceduration);
				DiceResultGui[4].SetActive(false);
				yield return new WaitForSeconds(0.2f);
				Debug.Log("Ultimate power 5");
			}
			else
			{
				if (randomNumber == 4)
				{
					yield return new WaitForSeconds(1);
					dice.animation.Play("num4");
					yield return new WaitForSeconds(dice.animation["num4"].length);
					DiceResultGui[3].SetActive(true);
					AudioSource.PlayClipAtPoint(resultsound, transform.position);
					yield return new WaitForSeconds(diceduration);
					DiceResultGui[3].SetActive(false);
					yield return new WaitForSeconds(0.2f);
					Debug.Log("normal power 4");
				}
				else
				{
					if (randomNumber == 3)
					{
						yield return new WaitForSeconds(1);
						dice.animation.Play("num3");
						yield return new WaitForSeconds(dice.animation["num3"].length);
						DiceResultGui[2].SetActive(true);
						AudioSource.PlayClipAtPoint(resultsound, transform.position);
						yield return new WaitForSeconds(diceduration);
						DiceResultGui[2].SetActive(false);
						yield return new WaitForSeconds(0.2f);
						Debug.Log("normal power 3");
					}
					else
					{
						if (randomNumber == 2)
						{
							yield return new WaitForSeconds(1);
							dice.animation.Play("num2");
							yield return new WaitForSeconds(dice.animation["num2"].length);
							DiceResultGui[1].SetActive(true);
							AudioSource.PlayClipAtPoint(resultsound, transform.position);
							yield return new WaitForSeconds(diceduration);
							DiceResultGui[1].SetActive(false);
							yield return new WaitForSeconds(0.2f);
							Debug.Log("lousy power 2");
						}
						else
						{
							if (randomNumber == 1)
							{
								yield return new WaitForSeconds(1);
								dice.animation.Play("num1");
								yield return new WaitForSeconds(dice.animation["num1"].length);
								DiceResultGui[0].SetActive(true);
								AudioSource.PlayClipAtPoint(resultsound, transform.position);
								yield return new WaitForSeconds(diceduration);
								DiceResultGui[0].SetActive(false);
								yield return new WaitForSeconds(0.2f);
								Debug.Log("lousy power 1");
							}
						}
					}
				}
			}
		}
		// The counter gets the face only after all animations and GUI waits have finished.
		rollcount.RecordDice(randomNumber);
		if (bless)
		{
			// Removes the spawned bless effect and clears the flag, so bless forces a 6 on a
			// single roll only.
			UnityEngine.Object.Destroy(GameObject.Find("BlessEff(Clone)"));
			bless = false;
		}
		dice.SetActive(false);
		Debug.Log("rolling continue");
	}
	
	public virtual void  show()
	{
		dice.SetActive(true);
	}
	
	/// <summary>
	/// n from 1 to 9 picks which combo coroutine receives the stored face; any other n starts
	/// nothing but still logs. The character card's CardClick is looked up again on every call.
	/// </summary>
	public virtual void  dicedoneRoll(int n)
	{
		cardclick = (CardClick) charactercard.GetComponent("CardClick");
		if (n == 1)
		{
			StartCoroutine(cardclick.DiceComboAttack01(randomNumber));
		}
		else
		{
			if (n == 2)
			{
				StartCoroutine(cardclick.DiceComboAttack02(randomNumber));
			}
			else
			{
				if (n == 3)
				{
					StartCoroutine(cardclick.DiceComboAttack03(randomNumber));
				}
				else
				{
					if (n == 4)
					{
						StartCoroutine(cardclick.DiceComboAttack04(randomNumber));
					}
					else
					{
						if (n == 5)
						{
							StartCoroutine(cardclick.DiceComboAttack05(randomNumber));
						}
						else
						{
							if (n == 6)
							{
								StartCoroutine(cardclick.DiceComboAttack06(randomNumber));
							}
							else
							{
								if (n == 7)
								{
									StartCoroutine(cardclick.DiceComboAttack07(randomNumber));
								}
								else
								{
									if (n == 8)
									{
										StartCoroutine(cardclick.DiceComboAttack08(randomNumber));
									}
									else
									{
										if (n == 9)
										{
											StartCoroutine(cardclick.DiceComboAttack09(randomNumber));
										}
									}
								}
							}
						}
					}
				}
			}
		}
		Debug.Log("dice done roll");
	}
	
	public virtual void  preRoll()
	{
		// Wraps doneRoll in StartCoroutine so a caller can start it through a plain void method.
		StartCoroutine(doneRoll());
	}
	
	public virtual IEnumerator  doneRoll()
	{
		cardclick = (CardClick) charactercard.GetComponent("CardClick");
		StartCoroutine(cardclick.doneRoll(randomNumber));
		// Rolling is unlocked at once, while each card is freed one second apart; with 5 cards the
		// last is freed after 5 s, and ultimatelock stays set until then.
		lockroll = false;
		for (int i = 0; i < AllCards.Length; i++)
		{
			// A local, so a roll started during the wait cannot change which card is released.
			CardClick allcardclick = (CardClick) AllCards[i].GetComponent("CardClick");
			yield return new WaitForSeconds(1);
			allcardclick.lockcard = false;
			Debug.Log("release locked card");
		}
		CardClick.ultimatelock = false;
		var dicePosition = dice.transform.position;
		dicePosition.x = 100;
		dice.transform.position = dicePosition;
	}
	
	/// <summary>
	/// Assigns diceduration again, giving it the same value as its field initializer.
	/// </summary>
	public RollButton()
	{
		diceduration = 2;
	}
	public virtual void Main()
	{
	}
}
