/*
 * Shows the reward for one card slot after a boss fight. It adds the boss's experience to that
 * card and the boss's gold to the stored total, saves both, then animates an experience counter
 * and a level label up to the new value. Start waits five seconds, then caches StoreData,
 * enemyAttack, ChaStats, the CardClick its slot flag picks, and the reward amounts. GetInfo must
 * run after that; it reads the card and starts the coroutine for its rank, which picks a level
 * table and calls SaveExp. SaveExp stores the result and, after a random delay, sets
 * ActivateCounting, which lets Update run the counter.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CountingExp : MonoBehaviour {
	
	/// <summary>
	/// Experience value shown by the counter. It is a float so it can grow by fractional amounts
	/// each frame, starting at OldExp and stopping at NewExp or at the rank cap.
	/// </summary>
	public float timer;
	public GameObject counttext;
	public GameObject countlevel;
	public GameObject levelupimage;
	
	/// <summary>
	/// Only SaveExp sets this, after the data is saved; Update animates only while it is true and
	/// clears it when the counter finishes.
	/// </summary>
	public bool ActivateCounting;
	
	/// <summary>
	/// Selects which card slot this counter serves. Start and GetInfo test these in the order 01,
	/// 02, 03, so the first true flag wins and the others are ignored.
	/// </summary>
	public bool Slot01Counter;
	public bool Slot02Counter;
	public bool Slot03Counter;
	
	public int BossGold;
	public int OldExp;
	public int NewExp;
	public int AddedExp;
	public int CardID;
	
	/// <summary>
	/// Threshold shown after the slash, taken from the rank table at the current level, so table[k]
	/// is the value that moves a card past level k.
	/// </summary>
	public int nextlevelexp;
	
	public int CardLevel;
	/// <summary>
	/// Level the card had before the reward. Update compares against it so the level-up image
	/// appears only once the count reaches a different level.
	/// </summary>
	public int InitialCardLevel;
	/// <summary>
	/// Gold read from StoreData in Start, before the reward. SaveExp sets the total from this
	/// snapshot rather than adding to the live value.
	/// </summary>
	public int InitialGold;
	
	private CardClick cardclick1;
	private CardClick cardclick2;
	private CardClick cardclick3;
	private StoreData storedata;
	private enemyAttack enemyattack;
	private ChaStats chastats;
	
	public AudioClip pushsound;
	
	/// <summary>
	/// Set when the card already holds at least the cap value at index 10 of its table. Update then
	/// stops writing the labels, so FullLevelCard's text stays.
	/// </summary>
	public bool LevelFull;
	/// <summary>
	/// The rank coroutine started by GetInfo sets one of these; Update uses it to choose which
	/// ChaStats table the counter is checked against.
	/// </summary>
	public bool LowRank;
	public bool MidRank;
	public bool HighRank;
	public bool LegendRank;
	
	public virtual IEnumerator Start () {
		// GetInfo uses the references found below, so it must not be called before this wait ends.
		yield return new WaitForSeconds(5);
		storedata = GameObject.Find("xmlstorage").GetComponent("StoreData") as StoreData;
		enemyattack = GameObject.Find("Enemy").GetComponent("enemyAttack") as enemyAttack;
		chastats = GameObject.Find("Main Stats").GetComponent("ChaStats") as ChaStats;
		
		// Only the CardClick for the first set slot flag is looked up and the other two fields
		// stay null. GetInfo tests the flags in the same order, so it reads the field that was
		// set.
		if(Slot01Counter){
			cardclick1 = GameObject.Find("MonsterCard01").GetComponent("CardClick") as CardClick;
		}
		
		else if(Slot02Counter){
			cardclick2 = GameObject.Find("MonsterCard02").GetComponent("CardClick") as CardClick;
		}
		
		else if(Slot03Counter){
			cardclick3 = GameObject.Find("MonsterCard03").GetComponent("CardClick") as CardClick;
		}
		
		// The reward amounts are copied once here; SaveExp later adds them to the card's exp and
		// to InitialGold.
		AddedExp = enemyattack.BossExp;
		BossGold = enemyattack.BossGold;
		
		InitialGold = storedata.gold;
	}
	
	
	/// <summary>
	/// Copies the selected card's exp, id and level into this component. It then starts one rank
	/// coroutine chosen by the card's class flags, tested in the order Low, Mid, High, Legendary,
	/// with the first true flag used. If no class flag is set, nothing further happens and the
	/// counter never starts.
	/// </summary>
	public virtual void GetInfo () {
		if(Slot01Counter){
			OldExp = cardclick1.exp;
			CardID = cardclick1.cardID;
			CardLevel = cardclick1.cardlevel;
			
			if(cardclick1.LowClass){
				StartCoroutine(GetInfoLow());
			}
			
			else if(cardclick1.MidClass){
				StartCoroutine(GetInfoMid());
			}
			
			else if(cardclick1.HighClass){
				StartCoroutine(GetInfoHigh());
			}
			
			else if(cardclick1.Legendary){
				StartCoroutine(GetInfoLegend());
			}
		}
		
		else if(Slot02Counter){
			OldExp = cardclick2.exp;
			CardID = cardclick2.cardID;
			CardLevel = cardclick2.cardlevel;
			
			if(cardclick2.LowClass){
				StartCoroutine(GetInfoLow());
			}
			
			else if(cardclick2.MidClass){
				StartCoroutine(GetInfoMid());
			}
			
			else if(cardclick2.HighClass){
				StartCoroutine(GetInfoHigh());
			}
			
			else if(cardclick2.Legendary){
				StartCoroutine(GetInfoLegend());
			}
		}
		
		else if(Slot03Counter){
			OldExp = cardclick3.exp;
			CardID = cardclick3.cardID;
			CardLevel = cardclick3.cardlevel;
			
			if(cardclick3.LowClass){
				StartCoroutine(GetInfoLow());
			}
			
			else if(cardclick3.MidClass){
				StartCoroutine(GetInfoMid());
			}
			
			else if(cardclick3.HighClass){
				StartCoroutine(GetInfoHigh());
			}
			
			else if(cardclick3.Legendary){
				StartCoroutine(GetInfoLegend());
			}
		}
	}
	
	
	
	/// <summary>
	/// After a one-second pause and a sound, sets up the Low rank. The next threshold comes from
	/// Level at the card's current level. A card already at or above Level[10] is clamped to that
	/// cap, marked full and shown as full before SaveExp runs.
	/// </summary>
	public virtual IEnumerator GetInfoLow () {
		yield return new WaitForSeconds(1);
		AudioSource.PlayClipAtPoint(pushsound, transform.position);
		LowRank = true;
		nextlevelexp = chastats.Level[CardLevel];
		InitialCardLevel = CardLevel;
		// Example: with Level[10] = 5000 and OldExp = 5200, OldExp becomes 5000, Update leaves the
		// labels alone, and SaveExp still stores 5000 + AddedExp.
		if(OldExp >= chastats.Level[10]){
			LevelFull = true;
			OldExp = chastats.Level[10];
			FullLevelCard();
		}
		StartCoroutine(SaveExp());
	}
	
	/// <summary>
	/// Same steps as GetInfoLow, but against ChaStats.LevelMid.
	/// </summary>
	public virtual IEnumerator GetInfoMid () {
		yield return new WaitForSeconds(1);
		AudioSource.PlayClipAtPoint(pushsound, transform.position);
		MidRank = true;
		nextlevelexp = chastats.LevelMid[CardLevel];
		InitialCardLevel = CardLevel;
		if(OldExp >= chastats.LevelMid[10]){
			LevelFull = true;
			OldExp = chastats.LevelMid[10];
			FullLevelCard();
		}
		StartCoroutine(SaveExp());
	}
	
	
	/// <summary>
	/// Same steps as GetInfoLow, but against ChaStats.LevelHigh.
	/// </summary>
	public virtual IEnumerator GetInfoHigh () {
		yield return new WaitForSeconds(1);
		AudioSource.PlayClipAtPoint(pushsound, transform.position);
		HighRank = true;
		nextlevelexp = chastats.LevelHigh[CardLevel];
		InitialCardLevel = CardLevel;
		
		if(OldExp >= chastats.LevelHigh[10]){
			LevelFull = true;
			OldExp = chastats.LevelHigh[10];
			FullLevelCard();
		}
		StartCoroutine(SaveExp());
	}
	
	
	/// <summary>
	/// Same steps as GetInfoLow, but against ChaStats.LevelLegend.
	/// </summary>
	public virtual IEnumerator GetInfoLegend () {
		yield return new WaitForSeconds(1);
		AudioSource.PlayClipAtPoint(pushsound, transform.position);
		LegendRank = true;
		nextlevelexp = chastats.LevelLegend[CardLevel];
		InitialCardLevel = CardLevel;
		if(OldExp >= chastats.LevelLegend[10]){
			LevelFull = true;
			OldExp = chastats.LevelLegend[10];
			FullLevelCard();
		}
		StartCoroutine(SaveExp());
	}
	
	
	/// <summary>
	/// Saves the reward before any animation: the card's new exp goes into StoreData.exp at CardID,
	/// gold is set from the snapshot, and StoreData.SaveExp is called. Only after that is the
	/// counter released.
	/// </summary>
	public virtual IEnumerator SaveExp () {
		Debug.Log("reward counted");
		// Example: OldExp 120 and AddedExp 300 give NewExp 420. The counter starts at 120 and, at
		// 50 per second, reaches 420 in about six seconds.
		NewExp = OldExp + AddedExp;
		timer = (float)OldExp;
		storedata.exp[CardID] = NewExp;
		storedata.gold = InitialGold + BossGold;
		storedata.SaveExp();
		// Waits one to two seconds, drawn fresh each call, before Update starts counting.
		yield return new WaitForSeconds(Random.Range(1f,2f));
		ActivateCounting = true;
	}
	
	/// <summary>
	/// Shows a full card as its capped exp over itself, for example 5000 / 5000, with the label
	/// Level 10. Only the rank coroutines call this.
	/// </summary>
	public virtual void FullLevelCard () {
		counttext.GetComponent<GUIText>().text = string.Empty + OldExp + " / " + OldExp;
		countlevel.GetComponent<GUIText>().text = "Level 10";
	}
	
	/// <summary>
	/// Rewrites both labels every frame until LevelFull is set, so the text follows timer and
	/// CardLevel as they change.
	/// </summary>
	public virtual void Update () {
		if(!LevelFull){
			counttext.GetComponent<GUIText>().text = timer.ToString("F0") + " / " + nextlevelexp;
			countlevel.GetComponent<GUIText>().text = "Level " + CardLevel;
			
			// Counting runs only after SaveExp has released it and only while timer has not passed
			// NewExp.
			if((timer <= NewExp) && (ActivateCounting)){
				// Scaling by deltaTime makes the counter rise by 50 exp per second, whatever the
				// frame rate.
				timer += Time.deltaTime * 50;
				
				// Finds the band of the rank table that timer lies in: a timer in [table[k],
				// table[k+1]) sets level k+1 and that level's next threshold. The level comes from
				// the band rather than from counting up, so a long frame that skips bands still
				// lands on the right level. Below table[1] no branch matches and the level stays
				// as it was.
				if(LowRank){
					if((timer >= chastats.Level[1]) && (timer < chastats.Level[2])){
						CardLevel = 2;
						// This runs on every frame spent at a level other than the starting one.
						// Nothing in this class hides the image again, so once shown it stays
						// active.
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.Level[CardLevel];
						Debug.Log("reach level2");
					}
					else if((timer >= chastats.Level[2]) && (timer < chastats.Level[3])){
						CardLevel = 3;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.Level[CardLevel];
						Debug.Log("reach level3");
					}
					else if((timer >= chastats.Level[3]) && (timer < chastats.Level[4])){
						CardLevel = 4;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.Level[CardLevel];
						Debug.Log("reach level4");
					}
					else if((timer >= chastats.Level[4]) && (timer < chastats.Level[5])){
						CardLevel = 5;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.Level[CardLevel];
						Debug.Log("reach level5");
					}
					else if((timer >= chastats.Level[5]) && (timer < chastats.Level[6])){
						CardLevel = 6;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.Level[CardLevel];
						Debug.Log("reach level6");
					}
					else if((timer >= chastats.Level[6]) && (timer < chastats.Level[7])){
						CardLevel = 7;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.Level[CardLevel];
						Debug.Log("reach level7");
					}
					else if((timer >= chastats.Level[7]) && (timer < chastats.Level[8])){
						CardLevel = 8;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.Level[CardLevel];
						Debug.Log("reach level8");
					}
					else if((timer >= chastats.Level[8]) && (timer < chastats.Level[9])){
						CardLevel = 9;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.Level[CardLevel];
						Debug.Log("reach level9");
					}
					else if((timer >= chastats.Level[9]) && (timer < chastats.Level[10])){
						CardLevel = 10;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.Level[10];
						timer = (float)nextlevelexp;
						ActivateCounting = false;
						Debug.Log("reach CAPPED level10");
					}
				}
				
				
				// Same band search as the Low chain, against ChaStats.LevelMid.
				if(MidRank){
					if((timer >= chastats.LevelMid[1]) && (timer < chastats.LevelMid[2])){
						CardLevel = 2;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelMid[CardLevel];
						Debug.Log("reach level2");
					}
					else if((timer >= chastats.LevelMid[2]) && (timer < chastats.LevelMid[3])){
						CardLevel = 3;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelMid[CardLevel];
						Debug.Log("reach level3");
					}
					else if((timer >= chastats.LevelMid[3]) && (timer < chastats.LevelMid[4])){
						CardLevel = 4;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelMid[CardLevel];
						Debug.Log("reach level4");
					}
					else if((timer >= chastats.LevelMid[4]) && (timer < chastats.LevelMid[5])){
						CardLevel = 5;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelMid[CardLevel];
						Debug.Log("reach level5");
					}
					else if((timer >= chastats.LevelMid[5]) && (timer < chastats.LevelMid[6])){
						CardLevel = 6;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelMid[CardLevel];
						Debug.Log("reach level6");
					}
					else if((timer >= chastats.LevelMid[6]) && (timer < chastats.LevelMid[7])){
						CardLevel = 7;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelMid[CardLevel];
						Debug.Log("reach level7");
					}
					else if((timer >= chastats.LevelMid[7]) && (timer < chastats.LevelMid[8])){
						CardLevel = 8;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelMid[CardLevel];
						Debug.Log("reach level8");
					}
					else if((timer >= chastats.LevelMid[8]) && (timer < chastats.LevelMid[9])){
						CardLevel = 9;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelMid[CardLevel];
						Debug.Log("reach level9");
					}
					else if((timer >= chastats.LevelMid[9]) && (timer < chastats.LevelMid[10])){
						CardLevel = 10;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelMid[10];
						timer = (float)nextlevelexp;
						ActivateCounting = false;
						Debug.Log("reach CAPPED level10");
					}
				}
				
				
				// Same band search as the Low chain, against ChaStats.LevelHigh.
				if(HighRank){
					if((timer >= chastats.LevelHigh[1]) && (timer < chastats.LevelHigh[2])){
						CardLevel = 2;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelHigh[CardLevel];
						Debug.Log("reach level2");
					}
					else if((timer >= chastats.LevelHigh[2]) && (timer < chastats.LevelHigh[3])){
						CardLevel = 3;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelHigh[CardLevel];
						Debug.Log("reach level3");
					}
					else if((timer >= chastats.LevelHigh[3]) && (timer < chastats.LevelHigh[4])){
						CardLevel = 4;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelHigh[CardLevel];
						Debug.Log("reach level4");
					}
					else if((timer >= chastats.LevelHigh[4]) && (timer < chastats.LevelHigh[5])){
						CardLevel = 5;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelHigh[CardLevel];
						Debug.Log("reach level5");
					}
					else if((timer >= chastats.LevelHigh[5]) && (timer < chastats.LevelHigh[6])){
						CardLevel = 6;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelHigh[CardLevel];
						Debug.Log("reach level6");
					}
					else if((timer >= chastats.LevelHigh[6]) && (timer < chastats.LevelHigh[7])){
						CardLevel = 7;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelHigh[CardLevel];
						Debug.Log("reach level7");
					}
					else if((timer >= chastats.LevelHigh[7]) && (timer < chastats.LevelHigh[8])){
						CardLevel = 8;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelHigh[CardLevel];
						Debug.Log("reach level8");
					}
					else if((timer >= chastats.LevelHigh[8]) && (timer < chastats.LevelHigh[9])){
						CardLevel = 9;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelHigh[CardLevel];
						Debug.Log("reach level9");
					}
					else if((timer >= chastats.LevelHigh[9]) && (timer < chastats.LevelHigh[10])){
						CardLevel = 10;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelHigh[10];
						timer = (float)nextlevelexp;
						ActivateCounting = false;
						Debug.Log("reach CAPPED level10");
					}
				}
				
				
				// Same band search as the Low chain, against ChaStats.LevelLegend.
				if(LegendRank){
					if((timer >= chastats.LevelLegend[1]) && (timer < chastats.LevelLegend[2])){
						CardLevel = 2;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelLegend[CardLevel];
						Debug.Log("reach level2");
					}
					else if((timer >= chastats.LevelLegend[2]) && (timer < chastats.LevelLegend[3])){
						CardLevel = 3;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelLegend[CardLevel];
						Debug.Log("reach level3");
					}
					else if((timer >= chastats.LevelLegend[3]) && (timer < chastats.LevelLegend[4])){
						CardLevel = 4;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelLegend[CardLevel];
						Debug.Log("reach level4");
					}
					else if((timer >= chastats.LevelLegend[4]) && (timer < chastats.LevelLegend[5])){
						CardLevel = 5;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelLegend[CardLevel];
						Debug.Log("reach level5");
					}
					else if((timer >= chastats.LevelLegend[5]) && (timer < chastats.LevelLegend[6])){
						CardLevel = 6;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelLegend[CardLevel];
						Debug.Log("reach level6");
					}
					else if((timer >= chastats.LevelLegend[6]) && (timer < chastats.LevelLegend[7])){
						CardLevel = 7;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelLegend[CardLevel];
						Debug.Log("reach level7");
					}
					else if((timer >= chastats.LevelLegend[7]) && (timer < chastats.LevelLegend[8])){
						CardLevel = 8;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelLegend[CardLevel];
						Debug.Log("reach level8");
					}
					else if((timer >= chastats.LevelLegend[8]) && (timer < chastats.LevelLegend[9])){
						CardLevel = 9;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelLegend[CardLevel];
						Debug.Log("reach level9");
					}
					else if((timer >= chastats.LevelLegend[9]) && (timer < chastats.LevelLegend[10])){
						CardLevel = 10;
						if(CardLevel != InitialCardLevel){
							levelupimage.SetActive(true);
						}
						nextlevelexp = chastats.LevelLegend[10];
						timer = (float)nextlevelexp;
						ActivateCounting = false;
						Debug.Log("reach CAPPED level10");
					}
				}
				
				
				// The last step usually overshoots NewExp. Clamping here makes the counter end
				// exactly on the saved value and stops any further counting.
				if(timer > NewExp){
					ActivateCounting = false;
					timer = (float)NewExp;
				}
			}
		}
	}
}
