/*
 * Runs one character card in a card battle against the single object named Enemy. Start reads the
 * card's base stats, skill and element from the shared stats table by cardID, and sets its miss
 * chance and element multipliers from the enemy's class and element. SortingAsset then binds the
 * card to one of three screen slots and starts CalculateLevels, which scales the stats by saved
 * experience. A click or touch runs CardClicked, which takes the static ultimatelock, locks every
 * card and opens this card's roll menu. doneRoll and the DiceComboAttack coroutines take a roll
 * value n and damage, curse or heal. Enemy hits come in through deducthealth, which drives the
 * health bar and the card's death.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

/// <summary>
/// Every instance shares the static ultimatelock. The per-card flags usedcard and lockcard mark a
/// card that has acted and a card that may not be chosen. Backtonormal clears all three.
/// </summary>
[Serializable]
public class CardClick : MonoBehaviour
{
	/// <summary>
	/// The enemy component, found by name in Start. Its class and element flags feed MissChance and
	/// the element multipliers, and this card's damage, curses and evasions are sent to it.
	/// </summary>
	private enemyAttack enemyattack;

	/// <summary>
	/// The roll menu control. roll hands it this card's object, the Bless skill sets its bless
	/// flag, and ContinueAttack calls preRoll on it.
	/// </summary>
	private RollButton rollbutton;

	/// <summary>
	/// Scratch reference, reused while closing each menu button's door in CardClicked and hideroll.
	/// </summary>
	private TransAsset transasset;

	/// <summary>
	/// The menu button of this card's own slot, bound in SortingAsset and opened by roll.
	/// </summary>
	private TransAsset transasset2;

	/// <summary>
	/// The dice speed-line overlay, looked up again in each DiceComboAttack and in ContinueAttack.
	/// </summary>
	private TransAsset transasset3;

	/// <summary>
	/// Shared stats table indexed by cardID (HitPoints, Damage, SuperDamage, Status, Category),
	/// plus the four experience threshold tables read by CalculateLevels.
	/// </summary>
	private ChaStats chastats;

	/// <summary>
	/// Scratch reference to whichever card a loop over Card is visiting.
	/// </summary>
	private CardClick cardclick;

	private CameraShake textshake;

	/// <summary>
	/// Saved data; only its exp entry at cardID is read.
	/// </summary>
	private StoreData storedata;

	private CameraShake camerashake;

	/// <summary>
	/// Scale effect on the critical text parent, used to pop in the numbers and banners this card
	/// deals.
	/// </summary>
	private ScaleObject scaleobject;

	/// <summary>
	/// Scale effect on the damage text parent, used when this card takes a hit.
	/// </summary>
	private ScaleObject scaleobject2;

	private SmoothRandomPosition smoothrandomposition;

	/// <summary>
	/// Set once, when HitPoints first reach zero. It keeps the death sequence from starting twice
	/// and makes SuperHeal pass over this card.
	/// </summary>
	private bool chadeath;

	/// <summary>
	/// Full-health value, fixed at the end of CalculateLevels. It is the divisor for the health bar
	/// and the cap for SuperHeal.
	/// </summary>
	public int defaultHitPoints;

	/// <summary>
	/// A whole percent from integer division: 45 of 120 HP gives 4500 / 120 = 37, drawn as a bar
	/// scale of 0.37.
	/// </summary>
	private float healthPercentage;

	private GameObject buttonroll;

	private GameObject buttonplatform;

	private GameObject textstats;

	private GameObject textdamage;

	private GameObject textdamage2;

	private GameObject textdamagePARENT;

	private GameObject textcritical;

	private GameObject textcriticalTEXT;

	private GameObject textcriticalTEXT2;

	private GameObject characterinfo;

	private GameObject characterinfoTEXT;

	public AudioClip pushsound;

	/// <summary>
	/// Current health. It starts at the table value, is scaled by CalculateLevels, and is lowered
	/// by deducthealth and raised by SuperHeal.
	/// </summary>
	public int HitPoints;

	/// <summary>
	/// Attack base after level scaling. Every attack formula in doneRoll and the combos starts from
	/// it.
	/// </summary>
	private int Damage;

	/// <summary>
	/// Read from chastats and scaled by CalculateLevels, for low and high class cards only.
	/// </summary>
	private int SuperDamage;

	/// <summary>
	/// Marker moved onto this card's character when its roll opens.
	/// </summary>
	private GameObject indicator;

	/// <summary>
	/// Slot markers bound in SortingAsset. Update slides the character between the x positions of
	/// this marker and attackposition.
	/// </summary>
	private GameObject initialposition;

	private GameObject attackposition;

	/// <summary>
	/// Set by the attack code. While set, Update moves the character each frame, and it clears the
	/// flag on arrival.
	/// </summary>
	private bool goingfront;

	private bool goingback;

	public int cardID;

	/// <summary>
	/// Card face textures. Entry 0 is restored by Backtonormal and CardHighlight, entry 1 is shown
	/// once the card has acted, and entry 2 while its roll is open.
	/// </summary>
	public Texture[] cardbutton;

	public GameObject cardcharacter;

	public string chaname;

	public GameObject moveparticle;

	public GameObject basicparticle;

	public GameObject superparticle;

	/// <summary>
	/// Indexed by skill as doneRoll uses it: 0 Healing, 1 Jinx, 2 Blind, 3 Bleed, 4 Bless.
	/// </summary>
	public GameObject[] skillparticle;

	/// <summary>
	/// Every DiceComboAttack reads only entry 0.
	/// </summary>
	public GameObject[] diceparticle;

	/// <summary>
	/// Indexed by element. doneRoll and deducthealth each pick the index from ElementName.
	/// </summary>
	public GameObject[] elementparticle;

	public GameObject dieparticle;

	public GameObject missparticle;

	public int cardlevel;

	public int exp;

	/// <summary>
	/// These two flags choose doneRoll's branch. basicattack wins when both are set, and doneRoll
	/// does nothing when neither is.
	/// </summary>
	public bool basicattack;

	public bool superattack;

	public GameObject healthBar;

	public GameObject chatext;

	/// <summary>
	/// Active objects tagged Card, gathered in SortingAsset. Each one must carry a CardClick, and
	/// the Healing skill touches the first three.
	/// </summary>
	public GameObject[] Card;

	/// <summary>
	/// Menu buttons gathered by tag in SortingAsset. The door loops index this array with Card's
	/// length, so it needs at least that many entries.
	/// </summary>
	public GameObject[] buttonmenuall;

	/// <summary>
	/// While true, clicks on this card start no roll. CardClicked sets it on every card, an action
	/// sets it on the acting card, and Backtonormal clears it.
	/// </summary>
	public bool lockcard;

	/// <summary>
	/// Set when a card is highlighted or clicked, and cleared by hideroll. Its only other use is
	/// the log branch in CardClicked.
	/// </summary>
	public bool Allcardlock;

	/// <summary>
	/// Screen slot, 1 to 3, recorded by SortingAsset. CardClicked uses it to place the info panel.
	/// </summary>
	public int slot;

	/// <summary>
	/// Damage of this card's latest attack, passed on to the enemy and shown in the critical text.
	/// </summary>
	public int chadamage;

	public GameObject buttonmenu;

	public GameObject bosshitposition;

	public GameObject targetslot;

	public string objectname;

	/// <summary>
	/// Marks a card that has acted. Clicks and touches on it are ignored while this is set.
	/// </summary>
	public bool usedcard;

	/// <summary>
	/// Shared by every card. While true, no card can start a roll: CardClicked sets it, and Start
	/// and Backtonormal clear it.
	/// </summary>
	[NonSerialized]
	public static bool ultimatelock;

	/// <summary>
	/// Element flags. Start sets exactly one of them for each Status from 1 to 15.
	/// </summary>
	public bool Fire;

	public bool Ice;

	public bool Poison;

	/// <summary>
	/// Skill flags. Start sets one of them for each Status from 1 to 15, and the super branch of
	/// doneRoll picks its effect from them.
	/// </summary>
	public bool Healing;

	public bool BadLuck;

	public bool Blind;

	public bool Bleed;

	public bool Bless;

	/// <summary>
	/// Set from Category 1 to 4 in Start. They decide both the miss chance against the enemy and
	/// which threshold table CalculateLevels uses.
	/// </summary>
	public bool LowClass;

	public bool MidClass;

	public bool HighClass;

	public bool Legendary;

	/// <summary>
	/// A roll of 0 to 99 at or below this value misses, so 5 misses on six of the hundred values.
	/// Start replaces it from the class matchup, and CalculateLevels lowers it by level. Once it is
	/// below zero, no roll can miss.
	/// </summary>
	public int MissChance;

	/// <summary>
	/// Value drawn by the latest miss check in doneRoll.
	/// </summary>
	public int HitChance;

	/// <summary>
	/// Element multipliers: ElementDamage scales this card's basic attack, and ElementDefend scales
	/// the damage it takes. When no element pair matches in Start, both keep their field value,
	/// which is zero unless set in the inspector.
	/// </summary>
	public float ElementDamage;

	public float ElementDefend;

	/// <summary>
	/// Texts shown after the scaled number: the damage text after this card's basic hit, the defend
	/// text after it is hit. Equal elements leave both empty.
	/// </summary>
	public string ElementDamageText;

	public string ElementDefendText;

	public string SkillName;

	public string ElementName;

	/// <summary>
	/// Set when this card's element beats, or loses to, the enemy's. Advantage adds an element
	/// particle on this card's basic hits, and debuff adds one on hits it takes.
	/// </summary>
	public bool ElementAdvantage;

	public bool ElementDebuff;

	/// <summary>
	/// Shows the OnGUI test button.
	/// </summary>
	public bool testing;

	public virtual void Main()
	{
	}

	public CardClick()
	{
		// MissChance keeps this 30 if Start finds no class pair, for example when the enemy has no
		// class flag set.
		MissChance = 30;
	}

	static CardClick()
	{
	}

	/// <summary>
	/// Only while testing is set, draws a button that runs doneRoll with a roll of 6.
	/// </summary>
	public virtual void OnGUI()
	{
		if (testing && GUI.Button(new Rect(20f, 40f, 80f, 20f), "DoneRoll"))
		{
			StartCoroutine(doneRoll(6f));
		}
	}

	/// <summary>
	/// Must finish before SortingAsset and CalculateLevels rely on its results. It reads base stats
	/// by cardID, moves the card under ChaCards, maps Status to a skill and element, and two
	/// seconds later sets class, miss chance and element multipliers against the enemy.
	/// </summary>
	public virtual IEnumerator Start()
	{
		// Each card's Start clears the shared lock, so cards begin selectable.
		ultimatelock = false;
		objectname = base.gameObject.name;
		storedata = (GameObject.Find("xmlstorage").GetComponent("StoreData") as StoreData);
		chastats = (GameObject.Find("Main Stats").GetComponent("ChaStats") as ChaStats);
		// cardID must be a valid index into every chastats array used here and into storedata.exp.
		HitPoints = chastats.HitPoints[cardID];
		Damage = chastats.Damage[cardID];
		SuperDamage = chastats.SuperDamage[cardID];
		exp = storedata.exp[cardID];
		buttonroll = GameObject.Find("ButtonRoll");
		rollbutton = (buttonroll.GetComponent("RollButton") as RollButton);
		textdamage = GameObject.Find("Text_Damage");
		textdamage2 = GameObject.Find("Text_Damage2");
		textdamagePARENT = GameObject.Find("Text_DamageParent");
		textshake = (textdamage.GetComponent("CameraShake") as CameraShake);
		scaleobject2 = (textdamagePARENT.GetComponent("ScaleObject") as ScaleObject);
		textcritical = GameObject.Find("Text_CriticalParent");
		textcriticalTEXT = GameObject.Find("Text_Critical");
		textcriticalTEXT2 = GameObject.Find("Text_Critical2");
		scaleobject = (textcritical.GetComponent("ScaleObject") as ScaleObject);
		camerashake = (GameObject.Find("CameraShaker").GetComponent("CameraShake") as CameraShake);
		enemyattack = (GameObject.Find("Enemy").GetComponent("enemyAttack") as enemyAttack);
		// The card goes under ChaCards, and the character model is unparented, so transforms
		// applied to the card no longer move the model.
		base.gameObject.transform.parent = GameObject.Find("ChaCards").transform;
		cardcharacter.transform.parent = null;
		// Status 1 to 15 picks a skill and an element; for example, 10 gives Bleed with Fire and
		// 14 gives Bless with Ice. Any other value sets no skill or element flag, so a super
		// attack can then only miss or do nothing.
		if (chastats.Status[cardID] == 1)
		{
			Healing = true;
			Fire = true;
			SkillName = "Healing";
			ElementName = "Fire";
		}
		else if (chastats.Status[cardID] == 2)
		{
			BadLuck = true;
			Fire = true;
			SkillName = "Jinx";
			ElementName = "Fire";
		}
		else if (chastats.Status[cardID] == 3)
		{
			Blind = true;
			Fire = true;
			SkillName = "Blind";
			ElementName = "Fire";
		}
		else if (chastats.Status[cardID] == 4)
		{
			BadLuck = true;
			Ice = true;
			SkillName = "Jinx";
			ElementName = "Ice";
		}
		else if (chastats.Status[cardID] == 5)
		{
			Blind = true;
			Ice = true;
			SkillName = "Blind";
			ElementName = "Ice";
		}
		else if (chastats.Status[cardID] == 6)
		{
			BadLuck = true;
			Ice = true;
			SkillName = "Jinx";
			ElementName = "Ice";
		}
		else if (chastats.Status[cardID] == 7)
		{
			Blind = true;
			Poison = true;
			SkillName = "Blind";
			ElementName = "Poison";
		}
		else if (chastats.Status[cardID] == 8)
		{
			BadLuck = true;
			Poison = true;
			SkillName = "Jinx";
			ElementName = "Poison";
		}
		else if (chastats.Status[cardID] == 9)
		{
			Blind = true;
			Poison = true;
			SkillName = "Blind";
			ElementName = "Poison";
		}
		else if (chastats.Status[cardID] == 10)
		{
			Bleed = true;
			Fire = true;
			SkillName = "Bleed";
			ElementName = "Fire";
		}
		else if (chastats.Status[cardID] == 11)
		{
			Bleed = true;
			Ice = true;
			SkillName = "Bleed";
			ElementName = "Ice";
		}
		else if (chastats.Status[cardID] == 12)
		{
			Bleed = true;
			Poison = true;
			SkillName = "Bleed";
			ElementName = "Poison";
		}
		else if (chastats.Status[cardID] == 13)
		{
			Bless = true;
			Fire = true;
			SkillName = "Bless";
			ElementName = "Fire";
		}
		else if (chastats.Status[cardID] == 14)
		{
			Bless = true;
			Ice = true;
			SkillName = "Bless";
			ElementName = "Ice";
		}
		else if (chastats.Status[cardID] == 15)
		{
			Bless = true;
			Poison = true;
			SkillName = "Bless";
			ElementName = "Poison";
		}
		characterinfo = GameObject.Find("characterinfo");
		characterinfoTEXT = GameObject.Find("Text_ChaInfo");
		// The class and element checks below run two seconds after Start, so they see whatever
		// flags the enemy has set by then.
		yield return new WaitForSeconds(2f);
		// MissChance comes from this card's class against the enemy's: Low against Legendary gives
		// 70, Mid against High gives 18, and equal classes give 5. A stronger card never goes
		// below 1.
		if (chastats.Category[cardID] == 1)
		{
			LowClass = true;
			if (enemyattack.LowClass)
			{
				MissChance = 5;
			}
			else if (enemyattack.MidClass)
			{
				MissChance = 20;
			}
			else if (enemyattack.HighClass)
			{
				MissChance = 40;
			}
			else if (enemyattack.Legendary)
			{
				MissChance = 70;
			}
			Debug.Log("This is Low Class");
		}
		else if (chastats.Category[cardID] == 2)
		{
			MidClass = true;
			if (enemyattack.LowClass)
			{
				MissChance = 1;
			}
			else if (enemyattack.MidClass)
			{
				MissChance = 5;
			}
			else if (enemyattack.HighClass)
			{
				MissChance = 18;
			}
			else if (enemyattack.Legendary)
			{
				MissChance = 35;
			}
			Debug.Log("This is Mid Class");
		}
		else if (chastats.Category[cardID] == 3)
		{
			HighClass = true;
			if (enemyattack.LowClass)
			{
				MissChance = 1;
			}
			else if (enemyattack.MidClass)
			{
				MissChance = 1;
			}
			else if (enemyattack.HighClass)
			{
				MissChance = 5;
			}
			else if (enemyattack.Legendary)
			{
				MissChance = 18;
			}
			Debug.Log("This is High Class");
		}
		else if (chastats.Category[cardID] == 4)
		{
			Legendary = true;
			if (enemyattack.LowClass)
			{
				MissChance = 1;
			}
			else if (enemyattack.MidClass)
			{
				MissChance = 1;
			}
			else if (enemyattack.HighClass)
			{
				MissChance = 1;
			}
			else if (enemyattack.Legendary)
			{
				MissChance = 5;
			}
			Debug.Log("This is Legend Class!");
		}
		// Element matchup: Ice beats Fire, Fire beats Poison, and Poison beats Ice, each giving
		// ElementDamage 2 and ElementDefend 0.5. The losing side gets 0.5 and 2, and equal
		// elements get 1 and 1 with no text. Only the first matching pair applies.
		if (Fire && enemyattack.Fire)
		{
			ElementDamage = 1f;
			ElementDefend = 1f;
			ElementDamageText = string.Empty;
			ElementDefendText = string.Empty;
		}
		else if (Ice && enemyattack.Fire)
		{
			ElementDamage = 2f;
			ElementDefend = 0.5f;
			ElementDamageText = "ICE Very Effective " + "\n" + "on FIRE";
			ElementDefendText = "FIRE Less Effective " + "\n" + "on ICE";
			ElementAdvantage = true;
		}
		else if (Poison && enemyattack.Fire)
		{
			ElementDamage = 0.5f;
			ElementDefend = 2f;
			ElementDamageText = "POISON not Effective " + "\n" + "on FIRE";
			ElementDefendText = "FIRE Very Effective " + "\n" + "on POISON";
			ElementDebuff = true;
		}
		else if (Fire && enemyattack.Ice)
		{
			ElementDamage = 0.5f;
			ElementDefend = 2f;
			ElementDamageText = "FIRE Less Effective " + "\n" + "on ICE";
			ElementDefendText = "ICE Very Effective " + "\n" + "on FIRE";
			ElementDebuff = true;
		}
		else if (Ice && enemyattack.Ice)
		{
			ElementDamage = 1f;
			ElementDefend = 1f;
			ElementDamageText = string.Empty;
			ElementDefendText = string.Empty;
		}
		else if (Poison && enemyattack.Ice)
		{
			ElementDamage = 2f;
			ElementDefend = 0.5f;
			ElementDamageText = "POISON Very Effective " + "\n" + "on ICE";
			ElementDefendText = "ICE not Effective " + "\n" + "on POISON";
			ElementAdvantage = true;
		}
		else if (Fire && enemyattack.Poison)
		{
			ElementDamage = 2f;
			ElementDefend = 0.5f;
			ElementDamageText = "FIRE Very Effective " + "\n" + "on POISON";
			ElementDefendText = "POISON Less Effective " + "\n" + "on FIRE";
			ElementAdvantage = true;
		}
		else if (Ice && enemyattack.Poison)
		{
			ElementDamage = 0.5f;
			ElementDefend = 2f;
			ElementDamageText = "ICE Less Effective " + "\n" + "on POISON";
			ElementDefendText = "POISON Very Effective " + "\n" + "on ICE";
			ElementDebuff = true;
		}
		else if (Poison && enemyattack.Poison)
		{
			ElementDamage = 1f;
			ElementDefend = 1f;
			ElementDamageText = string.Empty;
			ElementDefendText = string.Empty;
		}
	}

	/// <summary>
	/// Binds this card to screen slot 1, 2 or 3. It fetches that slot's health bar, health text,
	/// positions, menu button, portrait and target, moves the character to its start point, renames
	/// the card, and records slot. It then gathers all cards and menu buttons and, after one
	/// second, starts CalculateLevels.
	/// </summary>
	public virtual IEnumerator SortingAsset(int slotnumber)
	{
		// Slot 0 only waits two seconds and then falls through without binding a slot. The code
		// below then needs chatext to be set already.
		if (slotnumber == 0)
		{
			Debug.Log("still loading");
			yield return new WaitForSeconds(2f);
		}
		if (slotnumber == 1)
		{
			healthBar = GameObject.Find("healthbar_01");
			chatext = GameObject.Find("healthbar_text_01");
			// Shows the base HitPoints until CalculateLevels rewrites the text with the scaled
			// value.
			chatext.guiText.text = string.Empty + HitPoints;
			initialposition = GameObject.Find("01Cha");
			attackposition = GameObject.Find("01ChaAttk");
			cardcharacter.transform.position = initialposition.transform.position;
			buttonmenu = GameObject.Find("ButtonCha01");
			transasset2 = (buttonmenu.GetComponent("TransAsset") as TransAsset);
			// The slot portrait takes this card's current face texture.
			GameObject.Find("ChaPotrait01").guiTexture.texture = base.gameObject.guiTexture.texture;
			targetslot = GameObject.Find("TargetSlot01");
			// Start already stored the card's former name in objectname before this rename.
			base.gameObject.name = "MonsterCard01";
			slot = 1;
			Debug.Log("SlotNumber01");
		}
		else if (slotnumber == 2)
		{
			healthBar = GameObject.Find("healthbar_02");
			chatext = GameObject.Find("healthbar_text_02");
			chatext.guiText.text = string.Empty + HitPoints;
			initialposition = GameObject.Find("02Cha");
			attackposition = GameObject.Find("02ChaAttk");
			cardcharacter.transform.position = initialposition.transform.position;
			buttonmenu = GameObject.Find("ButtonCha02");
			transasset2 = (buttonmenu.GetComponent("TransAsset") as TransAsset);
			GameObject.Find("ChaPotrait02").guiTexture.texture = base.gameObject.guiTexture.texture;
			targetslot = GameObject.Find("TargetSlot02");
			base.gameObject.name = "MonsterCard02";
			slot = 2;
			Debug.Log("SlotNumber02");
		}
		else if (slotnumber == 3)
		{
			healthBar = GameObject.Find("healthbar_03");
			chatext = GameObject.Find("healthbar_text_03");
			chatext.guiText.text = string.Empty + HitPoints;
			initialposition = GameObject.Find("03Cha");
			attackposition = GameObject.Find("03ChaAttk");
			cardcharacter.transform.position = initialposition.transform.position;
			buttonmenu = GameObject.Find("ButtonCha03");
			transasset2 = (buttonmenu.GetComponent("TransAsset") as TransAsset);
			GameObject.Find("ChaPotrait03").guiTexture.texture = base.gameObject.guiTexture.texture;
			targetslot = GameObject.Find("TargetSlot03");
			base.gameObject.name = "MonsterCard03";
			slot = 3;
			Debug.Log("SlotNumber03");
		}
		textstats = GameObject.Find("Text_Stats");
		indicator = GameObject.Find("indicator");
		bosshitposition = GameObject.Find("EffectHitSpot");
		// FindGameObjectsWithTag returns only active objects, so cards already deactivated are
		// left out of Card and buttonmenuall.
		Card = GameObject.FindGameObjectsWithTag("Card");
		buttonmenuall = GameObject.FindGameObjectsWithTag("ButtonMenu");
		yield return new WaitForSeconds(1f);
		// CalculateLevels waits five more seconds on its own, so scaled stats and defaultHitPoints
		// appear about six seconds after this coroutine began.
		StartCoroutine(CalculateLevels());
		chatext.guiText.text = string.Empty + HitPoints;
		// The critical text parent stays hidden until an attack's scale effect uses it.
		textcritical.SetActive(false);
	}

	/// <summary>
	/// Scales the stats once by experience, using the threshold table for the card's class (Level,
	/// LevelMid, LevelHigh or LevelLegend, ten entries each). Tier k from 2 to 10 raises HitPoints
	/// by (k-1) tenths and lowers MissChance by k-1. Example: exp in tier 3 turns 120 HP into 144
	/// and a MissChance of 5 into 3. Each run multiplies the current values again, so it must run
	/// only once per card.
	/// </summary>
	public virtual IEnumerator CalculateLevels()
	{
		yield return new WaitForSeconds(5f);
		Debug.Log("Calculate Level");
		if (LowClass)
		{
			Debug.Log("Calculate LowLevel");
			// The tier 1 check is a separate if and changes no stats. If exp is below the first
			// threshold, nothing matches, so cardlevel keeps its earlier value and the stats stay
			// unscaled.
			if (exp >= chastats.Level[0] && exp < chastats.Level[1])
			{
				cardlevel = 1;
				Debug.Log(base.gameObject.name + " level01");
			}
			if (exp >= chastats.Level[1] && exp < chastats.Level[2])
			{
				// The int cast truncates: 125 HP at 10 percent is 137.5, stored as 137.
				HitPoints = (int)(HitPoints + HitPoints * 0.1f);
				Damage = (int)(Damage + Damage * 0.1f);
				SuperDamage = (int)(SuperDamage + SuperDamage * 0.1f);
				cardlevel = 2;
				MissChance--;
				Debug.Log(base.gameObject.name + " level02");
			}
			else if (exp >= chastats.Level[2] && exp < chastats.Level[3])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.2f);
				Damage = (int)(Damage + Damage * 0.2f);
				SuperDamage = (int)(SuperDamage + SuperDamage * 0.2f);
				cardlevel = 3;
				MissChance -= 2;
				Debug.Log(base.gameObject.name + " level03");
			}
			else if (exp >= chastats.Level[3] && exp < chastats.Level[4])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.3f);
				Damage = (int)(Damage + Damage * 0.3f);
				SuperDamage = (int)(SuperDamage + SuperDamage * 0.3f);
				cardlevel = 4;
				MissChance -= 3;
				Debug.Log(base.gameObject.name + " level04");
			}
			else if (exp >= chastats.Level[4] && exp < chastats.Level[5])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.4f);
				Damage = (int)(Damage + Damage * 0.4f);
				SuperDamage = (int)(SuperDamage + SuperDamage * 0.4f);
				cardlevel = 5;
				MissChance -= 4;
				Debug.Log(base.gameObject.name + " level05");
			}
			else if (exp >= chastats.Level[5] && exp < chastats.Level[6])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.5f);
				Damage = (int)(Damage + Damage * 0.5f);
				SuperDamage = (int)(SuperDamage + SuperDamage * 0.5f);
				cardlevel = 6;
				MissChance -= 5;
				Debug.Log(base.gameObject.name + " level06");
			}
			else if (exp >= chastats.Level[6] && exp < chastats.Level[7])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.6f);
				Damage = (int)(Damage + Damage * 0.5f);
				SuperDamage = (int)(SuperDamage + SuperDamage * 0.6f);
				cardlevel = 7;
				MissChance -= 6;
				Debug.Log(base.gameObject.name + " level07");
			}
			else if (exp >= chastats.Level[7] && exp < chastats.Level[8])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.7f);
				Damage = (int)(Damage + Damage * 0.7f);
				SuperDamage = (int)(SuperDamage + SuperDamage * 0.7f);
				cardlevel = 8;
				MissChance -= 7;
				Debug.Log(base.gameObject.name + " level08");
			}
			else if (exp >= chastats.Level[8] && exp < chastats.Level[9])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.8f);
				Damage = (int)(Damage + Damage * 0.8f);
				SuperDamage = (int)(SuperDamage + SuperDamage * 0.8f);
				cardlevel = 9;
				MissChance -= 8;
				Debug.Log(base.gameObject.name + " level09");
			}
			else if (exp >= chastats.Level[9])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.9f);
				Damage = (int)(Damage + Damage * 0.9f);
				SuperDamage = (int)(SuperDamage + SuperDamage * 0.9f);
				cardlevel = 10;
				MissChance -= 9;
				Debug.Log(base.gameObject.name + " level10");
			}
		}
		// Mid class uses LevelMid and scales HitPoints and Damage, but not SuperDamage.
		if (MidClass)
		{
			Debug.Log("Calculate MidLevel");
			if (exp >= chastats.LevelMid[0] && exp < chastats.LevelMid[1])
			{
				cardlevel = 1;
				Debug.Log(base.gameObject.name + " Midlevel01");
			}
			if (exp >= chastats.LevelMid[1] && exp < chastats.LevelMid[2])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.1f);
				Damage = (int)(Damage + Damage * 0.1f);
				cardlevel = 2;
				MissChance--;
				Debug.Log(base.gameObject.name + " Midlevel02");
			}
			else if (exp >= chastats.LevelMid[2] && exp < chastats.LevelMid[3])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.2f);
				Damage = (int)(Damage + Damage * 0.2f);
				cardlevel = 3;
				MissChance -= 2;
				Debug.Log(base.gameObject.name + " Midlevel03");
			}
			else if (exp >= chastats.LevelMid[3] && exp < chastats.LevelMid[4])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.3f);
				Damage = (int)(Damage + Damage * 0.3f);
				cardlevel = 4;
				MissChance -= 3;
				Debug.Log(base.gameObject.name + " Midlevel04");
			}
			else if (exp >= chastats.LevelMid[4] && exp < chastats.LevelMid[5])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.4f);
				Damage = (int)(Damage + Damage * 0.4f);
				cardlevel = 5;
				MissChance -= 4;
				Debug.Log(base.gameObject.name + " Midlevel05");
			}
			else if (exp >= chastats.LevelMid[5] && exp < chastats.LevelMid[6])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.5f);
				Damage = (int)(Damage + Damage * 0.5f);
				cardlevel = 6;
				MissChance -= 5;
				Debug.Log(base.gameObject.name + " Midlevel06");
			}
			else if (exp >= chastats.LevelMid[6] && exp < chastats.LevelMid[7])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.6f);
				Damage = (int)(Damage + Damage * 0.5f);
				cardlevel = 7;
				MissChance -= 6;
				Debug.Log(base.gameObject.name + " Midlevel07");
			}
			else if (exp >= chastats.LevelMid[7] && exp < chastats.LevelMid[8])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.7f);
				Damage = (int)(Damage + Damage * 0.7f);
				cardlevel = 8;
				MissChance -= 7;
				Debug.Log(base.gameObject.name + " Midlevel08");
			}
			else if (exp >= chastats.LevelMid[8] && exp < chastats.LevelMid[9])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.8f);
				Damage = (int)(Damage + Damage * 0.8f);
				cardlevel = 9;
				MissChance -= 8;
				Debug.Log(base.gameObject.name + " Midlevel09");
			}
			else if (exp >= chastats.LevelMid[9])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.9f);
				Damage = (int)(Damage + Damage * 0.9f);
				cardlevel = 10;
				MissChance -= 9;
				Debug.Log(base.gameObject.name + " Midlevel10");
			}
		}
		// High class follows the same tiers as low class but reads LevelHigh.
		if (HighClass)
		{
			Debug.Log("Calculate HighLevel");
			if (exp >= chastats.LevelHigh[0] && exp < chastats.LevelHigh[1])
			{
				cardlevel = 1;
				Debug.Log(base.gameObject.name + " level01");
			}
			if (exp >= chastats.LevelHigh[1] && exp < chastats.LevelHigh[2])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.1f);
				Damage = (int)(Damage + Damage * 0.1f);
				SuperDamage = (int)(SuperDamage + SuperDamage * 0.1f);
				cardlevel = 2;
				MissChance--;
				Debug.Log(base.gameObject.name + " level02");
			}
			else if (exp >= chastats.LevelHigh[2] && exp < chastats.LevelHigh[3])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.2f);
				Damage = (int)(Damage + Damage * 0.2f);
				SuperDamage = (int)(SuperDamage + SuperDamage * 0.2f);
				cardlevel = 3;
				MissChance -= 2;
				Debug.Log(base.gameObject.name + " level03");
			}
			else if (exp >= chastats.LevelHigh[3] && exp < chastats.LevelHigh[4])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.3f);
				Damage = (int)(Damage + Damage * 0.3f);
				SuperDamage = (int)(SuperDamage + SuperDamage * 0.3f);
				cardlevel = 4;
				MissChance -= 3;
				Debug.Log(base.gameObject.name + " level04");
			}
			else if (exp >= chastats.LevelHigh[4] && exp < chastats.LevelHigh[5])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.4f);
				Damage = (int)(Damage + Damage * 0.4f);
				SuperDamage = (int)(SuperDamage + SuperDamage * 0.4f);
				cardlevel = 5;
				MissChance -= 4;
				Debug.Log(base.gameObject.name + " level05");
			}
			else if (exp >= chastats.LevelHigh[5] && exp < chastats.LevelHigh[6])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.5f);
				Damage = (int)(Damage + Damage * 0.5f);
				SuperDamage = (int)(SuperDamage + SuperDamage * 0.5f);
				cardlevel = 6;
				MissChance -= 5;
				Debug.Log(base.gameObject.name + " level06");
			}
			else if (exp >= chastats.LevelHigh[6] && exp < chastats.LevelHigh[7])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.6f);
				Damage = (int)(Damage + Damage * 0.5f);
				SuperDamage = (int)(SuperDamage + SuperDamage * 0.6f);
				cardlevel = 7;
				MissChance -= 6;
				Debug.Log(base.gameObject.name + " level07");
			}
			else if (exp >= chastats.LevelHigh[7] && exp < chastats.LevelHigh[8])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.7f);
				Damage = (int)(Damage + Damage * 0.7f);
				SuperDamage = (int)(SuperDamage + SuperDamage * 0.7f);
				cardlevel = 8;
				MissChance -= 7;
				Debug.Log(base.gameObject.name + " level08");
			}
			else if (exp >= chastats.LevelHigh[8] && exp < chastats.LevelHigh[9])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.8f);
				Damage = (int)(Damage + Damage * 0.8f);
				SuperDamage = (int)(SuperDamage + SuperDamage * 0.8f);
				cardlevel = 9;
				MissChance -= 8;
				Debug.Log(base.gameObject.name + " level09");
			}
			else if (exp >= chastats.LevelHigh[9])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.9f);
				Damage = (int)(Damage + Damage * 0.9f);
				SuperDamage = (int)(SuperDamage + SuperDamage * 0.9f);
				cardlevel = 10;
				MissChance -= 9;
				Debug.Log(base.gameObject.name + " level10");
			}
		}
		// Legendary uses LevelLegend and, as with mid class, scales HitPoints and Damage only.
		if (Legendary)
		{
			Debug.Log("Calculate LegendLevel");
			if (exp >= chastats.LevelLegend[0] && exp < chastats.LevelLegend[1])
			{
				cardlevel = 1;
				Debug.Log(base.gameObject.name + " level01");
			}
			if (exp >= chastats.LevelLegend[1] && exp < chastats.LevelLegend[2])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.1f);
				Damage = (int)(Damage + Damage * 0.1f);
				cardlevel = 2;
				MissChance--;
				Debug.Log(base.gameObject.name + " level02");
			}
			else if (exp >= chastats.LevelLegend[2] && exp < chastats.LevelLegend[3])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.2f);
				Damage = (int)(Damage + Damage * 0.2f);
				cardlevel = 3;
				MissChance -= 2;
				Debug.Log(base.gameObject.name + " level03");
			}
			else if (exp >= chastats.LevelLegend[3] && exp < chastats.LevelLegend[4])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.3f);
				Damage = (int)(Damage + Damage * 0.3f);
				cardlevel = 4;
				MissChance -= 3;
				Debug.Log(base.gameObject.name + " level04");
			}
			else if (exp >= chastats.LevelLegend[4] && exp < chastats.LevelLegend[5])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.4f);
				Damage = (int)(Damage + Damage * 0.4f);
				cardlevel = 5;
				MissChance -= 4;
				Debug.Log(base.gameObject.name + " level05");
			}
			else if (exp >= chastats.LevelLegend[5] && exp < chastats.LevelLegend[6])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.5f);
				Damage = (int)(Damage + Damage * 0.5f);
				cardlevel = 6;
				MissChance -= 5;
				Debug.Log(base.gameObject.name + " level06");
			}
			else if (exp >= chastats.LevelLegend[6] && exp < chastats.LevelLegend[7])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.6f);
				Damage = (int)(Damage + Damage * 0.5f);
				cardlevel = 7;
				MissChance -= 6;
				Debug.Log(base.gameObject.name + " level07");
			}
			else if (exp >= chastats.LevelLegend[7] && exp < chastats.LevelLegend[8])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.7f);
				Damage = (int)(Damage + Damage * 0.7f);
				cardlevel = 8;
				MissChance -= 7;
				Debug.Log(base.gameObject.name + " level08");
			}
			else if (exp >= chastats.LevelLegend[8] && exp < chastats.LevelLegend[9])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.8f);
				Damage = (int)(Damage + Damage * 0.8f);
				cardlevel = 9;
				MissChance -= 8;
				Debug.Log(base.gameObject.name + " level09");
			}
			else if (exp >= chastats.LevelLegend[9])
			{
				HitPoints = (int)(HitPoints + HitPoints * 0.9f);
				Damage = (int)(Damage + Damage * 0.9f);
				cardlevel = 10;
				MissChance -= 9;
				Debug.Log(base.gameObject.name + " level10");
			}
		}
		// From here on, the health bar and SuperHeal have a non-zero base. Before this point,
		// deducthealth would divide by whatever defaultHitPoints held.
		defaultHitPoints = HitPoints;
		chatext.guiText.text = string.Empty + HitPoints;
	}

	/// <summary>
	/// Each frame, handles touch selection and slides the character model toward its attack or
	/// start position.
	/// </summary>
	public virtual void Update()
	{
		// Touches count only while the card's GUITexture is shown. Each touch that begins inside
		// it calls CardClicked, unless the card has already acted.
		if (base.guiTexture.enabled && Input.touchCount > 0)
		{
			int i = 0;
			while (i < Input.touchCount)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Began && base.guiTexture.HitTest(touch.position) && !usedcard)
				{
					CardClicked();
				}
				i++;
			}
		}
		// Moves left at 30 units per second, so a 15-unit gap takes half a second. On the frame it
		// reaches or passes the attack x, movement stops and a move particle spawns there.
		if (goingfront)
		{
			Vector3 position = cardcharacter.transform.position;
			position.x = cardcharacter.transform.position.x - 30f * Time.deltaTime;
			cardcharacter.transform.position = position;
			if (cardcharacter.transform.position.x <= attackposition.transform.position.x)
			{
				goingfront = false;
				GameObject clone = UnityEngine.Object.Instantiate(moveparticle, attackposition.transform.position, attackposition.transform.rotation) as GameObject;
				clone.SetActive(true);
			}
		}
		// The return trip moves right at the same speed until the start x, then spawns a move
		// particle at the start point.
		if (goingback)
		{
			Vector3 position2 = cardcharacter.transform.position;
			position2.x = cardcharacter.transform.position.x + 30f * Time.deltaTime;
			cardcharacter.transform.position = position2;
			if (cardcharacter.transform.position.x >= initialposition.transform.position.x)
			{
				goingback = false;
				GameObject clone = UnityEngine.Object.Instantiate(moveparticle, initialposition.transform.position, initialposition.transform.rotation) as GameObject;
				clone.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Mouse clicks pass the same used-card check as touches.
	/// </summary>
	public virtual void OnMouseDown()
	{
		if (!usedcard)
		{
			CardClicked();
		}
	}

	/// <summary>
	/// Selects this card for a roll, and always plays the push sound. Only when the shared lock is
	/// free and this card is unlocked does it lock every card, close every menu door, start roll
	/// and show this card's info panel. Otherwise it only logs, or does nothing.
	/// </summary>
	public virtual void CardClicked()
	{
		AudioSource.PlayClipAtPoint(pushsound, base.transform.position);
		if (!ultimatelock)
		{
			if (!lockcard)
			{
				// The shared lock is taken before anything else, so a second touch handled in the
				// same frame finds it held and is turned away.
				ultimatelock = true;
				int i = 0;
				// CardHighlight runs before lockcard is set, so each card not yet locked or used
				// is reset to face 0. After that every card is locked, this one included, until
				// Backtonormal runs.
				while (i < Card.Length)
				{
					cardclick = (Card[i].GetComponent("CardClick") as CardClick);
					cardclick.CardHighlight();
					cardclick.lockcard = true;
					i++;
				}
				int j = 0;
				while (j < Card.Length)
				{
					transasset = (buttonmenuall[j].GetComponent("TransAsset") as TransAsset);
					transasset.CloseDoor();
					j++;
				}
				StartCoroutine(roll());
				// The info panel goes above the chosen slot: x is 0.15, 0.355 or 0.56 for slots 1,
				// 2 and 3, and y is always 0.37.
				if (slot == 1)
				{
					Vector3 infoPosition = characterinfo.transform.position;
					infoPosition.x = 0.15f;
					infoPosition.y = 0.37f;
					characterinfo.transform.position = infoPosition;
				}
				if (slot == 2)
				{
					Vector3 infoPosition = characterinfo.transform.position;
					infoPosition.x = 0.355f;
					infoPosition.y = 0.37f;
					characterinfo.transform.position = infoPosition;
				}
				if (slot == 3)
				{
					Vector3 infoPosition = characterinfo.transform.position;
					infoPosition.x = 0.56f;
					infoPosition.y = 0.37f;
					characterinfo.transform.position = infoPosition;
				}
				// The panel lists name, level, damage with element, and skill on four lines.
				characterinfoTEXT.guiText.text = string.Empty + chaname + "\n" + "Level " + cardlevel + "\n" + "Dmg " + Damage + " " + ElementName + "\n" + string.Empty + SkillName;
				Allcardlock = true;
				Debug.Log("CardClicked" + base.gameObject.name);
			}
		}
		else if (Allcardlock)
		{
			Debug.Log("Card Not Lock" + base.gameObject.name);
		}
	}

	/// <summary>
	/// Closes every menu door and clears Allcardlock. It leaves ultimatelock and lockcard as they
	/// are, so no card becomes clickable because of it.
	/// </summary>
	public virtual void hideroll()
	{
		int i = 0;
		while (i < Card.Length)
		{
			transasset = (buttonmenuall[i].GetComponent("TransAsset") as TransAsset);
			transasset.CloseDoor();
			i++;
		}
		Allcardlock = false;
		Debug.Log("hiding the roll");
	}

	/// <summary>
	/// Hands this card to the roll button, switches the face to texture 2 and puts the indicator on
	/// the character. ButtonAttack.lockroll is held for one second while this slot's menu door
	/// opens.
	/// </summary>
	public virtual IEnumerator roll()
	{
		rollbutton.charactercard = base.gameObject;
		rollbutton.show();
		yield return new WaitForSeconds(0.05f);
		base.gameObject.guiTexture.texture = cardbutton[2];
		indicator.transform.position = cardcharacter.transform.position;
		ButtonAttack.lockroll = true;
		StartCoroutine(transasset2.OpenDoor());
		yield return new WaitForSeconds(1f);
		ButtonAttack.lockroll = false;
	}

	/// <summary>
	/// Applies an enemy hit scaled by ElementDefend and flashes the character. If HP stays above
	/// zero, it resizes the bar. On the first drop to zero it sets chadeath, and ChaHitIndicator
	/// turns that into the death sequence. Example: 30 damage on an Ice card against a Fire enemy
	/// removes 15 HP.
	/// </summary>
	public virtual IEnumerator deducthealth(int BossDamage)
	{
		// The number shown is the float product, so 25 × 0.5 shows 12.5!. HitPoints 100 then
		// becomes (int)87.5 = 87.
		textdamage.guiText.text = string.Empty + (BossDamage * ElementDefend) + "!";
		StartCoroutine(ShowDamageText());
		// When this card is weak to the enemy, an element particle plays on its own position. The
		// index follows ElementName: Fire 1, Ice 2, Poison 0.
		if (ElementDebuff)
		{
			int elementIndex = 0;
			if (ElementName == "Fire")
			{
				elementIndex = 1;
			}
			else if (ElementName == "Ice")
			{
				elementIndex = 2;
			}
			else if (ElementName == "Poison")
			{
				elementIndex = 0;
			}
			GameObject clone = (UnityEngine.Object.Instantiate(elementparticle[elementIndex], initialposition.transform.position, initialposition.transform.rotation) as GameObject);
			clone.SetActive(true);
		}
		HitPoints = (int)(HitPoints - BossDamage * ElementDefend);
		if (HitPoints > 0)
		{
			// Needs defaultHitPoints set by CalculateLevels. For example, 90 of 120 gives 75, a
			// bar scale of 0.75.
			healthPercentage = (float)(HitPoints * 100 / defaultHitPoints);
			Vector3 scale = healthBar.transform.localScale;
			scale.x = healthPercentage / 100f;
			healthBar.transform.localScale = scale;
			StartCoroutine(ChaHitIndicator());
			Debug.Log("damage on " + base.gameObject.name);
		}
		// chadeath keeps the death block from running twice. HitPoints is clamped to zero so the
		// text reads 0.
		if (HitPoints <= 0 && !chadeath)
		{
			HitPoints = 0;
			chadeath = true;
			StartCoroutine(ChaHitIndicator());
			yield return new WaitForSeconds(0.5f);
			// After the half-second wait the bar is forced empty, whatever its last scale was.
			healthPercentage = (float)(HitPoints * 100 / defaultHitPoints);
			Vector3 emptyScale = healthBar.transform.localScale;
			emptyScale.x = 0f;
			healthBar.transform.localScale = emptyScale;
			Debug.Log("death! " + base.gameObject.name);
		}
		chatext.guiText.text = string.Empty + HitPoints;
	}

	/// <summary>
	/// Pops in the damage number, then after two seconds swaps it for ElementDefendText, and clears
	/// that two seconds later.
	/// </summary>
	public virtual IEnumerator ShowDamageText()
	{
		Debug.Log("show element damage text1");
		scaleobject2.StartScale();
		yield return new WaitForSeconds(2f);
		scaleobject2.ShowElementStats();
		textdamage2.guiText.text = string.Empty + ElementDefendText;
		textdamage.guiText.text = string.Empty;
		yield return new WaitForSeconds(2f);
		textdamage2.guiText.text = string.Empty;
		Debug.Log("show element damage text2");
	}

	/// <summary>
	/// Blinks the character renderer off and on seven times at 0.1 s per step, 1.3 s in all. If
	/// chadeath is set by then, it spawns the death particle, hides the character and card face,
	/// and two seconds later deactivates the card and asks the enemy to reshuffle.
	/// </summary>
	public virtual IEnumerator ChaHitIndicator()
	{
		cardcharacter.renderer.enabled = false;
		yield return new WaitForSeconds(0.1f);
		cardcharacter.renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
		cardcharacter.renderer.enabled = false;
		yield return new WaitForSeconds(0.1f);
		cardcharacter.renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
		cardcharacter.renderer.enabled = false;
		yield return new WaitForSeconds(0.1f);
		cardcharacter.renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
		cardcharacter.renderer.enabled = false;
		yield return new WaitForSeconds(0.1f);
		cardcharacter.renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
		cardcharacter.renderer.enabled = false;
		yield return new WaitForSeconds(0.1f);
		cardcharacter.renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
		cardcharacter.renderer.enabled = false;
		yield return new WaitForSeconds(0.1f);
		cardcharacter.renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
		cardcharacter.renderer.enabled = false;
		yield return new WaitForSeconds(0.1f);
		cardcharacter.renderer.enabled = true;
		if (chadeath)
		{
			GameObject clone = (UnityEngine.Object.Instantiate(dieparticle, initialposition.transform.position, initialposition.transform.rotation) as GameObject);
			clone.SetActive(true);
			cardcharacter.SetActive(false);
			base.gameObject.guiTexture.enabled = false;
			yield return new WaitForSeconds(2f);
			textdamage2.guiText.text = string.Empty;
			base.gameObject.SetActive(false);
			enemyattack = (GameObject.Find("Enemy").GetComponent("enemyAttack") as enemyAttack);
			enemyattack.ReshuffleCard();
		}
	}

	/// <summary>
	/// Returns this card to face 0, unused and unlocked, and frees the shared lock so any card may
	/// start a roll again.
	/// </summary>
	public virtual void Backtonormal()
	{
		base.gameObject.guiTexture.texture = cardbutton[0];
		usedcard = false;
		lockcard = false;
		ultimatelock = false;
	}

	/// <summary>
	/// Resolves this card's action for roll value n. basicattack deals damage, otherwise
	/// superattack runs the card's skill. Every path that acts marks the card used and locked and
	/// shows face 1. The no-flag and no-skill exits change nothing.
	/// </summary>
	public virtual IEnumerator doneRoll(float n)
	{
		if (basicattack)
		{
			// Random.Range on ints excludes the upper bound, so HitChance is 0 to 99, and a
			// MissChance of 5 misses on 0 through 5: six percent.
			HitChance = UnityEngine.Random.Range(0, 100);
			Debug.Log(HitChance);
			if (HitChance <= MissChance)
			{
				StartCoroutine(MissHit());
				yield break;
			}
			// Each point of n adds a fifth of Damage before the element factor. Damage 20 with n 6
			// and ElementDamage 2 gives (20 × 1.2 + 20) × 2 = 88.
			chadamage = (int)((Damage * (n / 5f) + Damage) * ElementDamage);
			// The character slides forward while the shake and hit particle begin. goingback later
			// brings it back.
			goingfront = true;
			yield return new WaitForSeconds(0.2f);
			camerashake.ShakeLow();
			GameObject clone = (UnityEngine.Object.Instantiate(basicparticle, bosshitposition.transform.position, bosshitposition.transform.rotation) as GameObject);
			clone.SetActive(true);
			yield return new WaitForSeconds(0.5f);
			// Only an advantage adds an element particle and half a second more. The index comes
			// from ElementName: Fire 0, Ice 1, Poison 2.
			if (ElementAdvantage)
			{
				int elementIndex = 0;
				if (ElementName == "Fire")
				{
					elementIndex = 0;
				}
				else if (ElementName == "Ice")
				{
					elementIndex = 1;
				}
				else if (ElementName == "Poison")
				{
					elementIndex = 2;
				}
				GameObject eleclone = (UnityEngine.Object.Instantiate(elementparticle[elementIndex], bosshitposition.transform.position, bosshitposition.transform.rotation) as GameObject);
				eleclone.SetActive(true);
				yield return new WaitForSeconds(0.5f);
			}
			// The enemy takes the damage while the number pops in. After two seconds the number is
			// replaced by ElementDamageText.
			StartCoroutine(enemyattack.bossdeducthealth(chadamage));
			scaleobject.StartScale();
			textcriticalTEXT.guiText.text = string.Empty + chadamage + "!";
			yield return new WaitForSeconds(2f);
			textcriticalTEXT.guiText.text = string.Empty;
			textcriticalTEXT2.guiText.enabled = true;
			scaleobject.ShowElementStats();
			textcriticalTEXT2.guiText.text = string.Empty + ElementDamageText;
			usedcard = true;
			lockcard = true;
			base.gameObject.guiTexture.texture = cardbutton[1];
			goingback = true;
			yield return new WaitForSeconds(4f);
			textcriticalTEXT2.guiText.text = string.Empty;
			textcriticalTEXT2.guiText.enabled = false;
		}
		else
		{
			// When neither basicattack nor superattack is set, the roll does nothing.
			if (!superattack)
			{
				yield break;
			}
			// Healing skips the miss check and does not move the character. It heals the first
			// three Card entries through SuperHeal and sends the enemy status 1, the same code
			// Bless sends.
			if (Healing)
			{
				yield return new WaitForSeconds(1f);
				camerashake.ShakeHigh();
				GameObject clone4 = (UnityEngine.Object.Instantiate(skillparticle[0], bosshitposition.transform.position, bosshitposition.transform.rotation) as GameObject);
				clone4.SetActive(true);
				yield return new WaitForSeconds(0.5f);
				// Card must hold at least three entries at this point.
				int i = 0;
				while (i < 3)
				{
					cardclick = (Card[i].GetComponent("CardClick") as CardClick);
					cardclick.SuperHeal((int)n);
					i++;
				}
				textcriticalTEXT.guiText.text = "HEAL!";
				scaleobject.StartScale();
				usedcard = true;
				lockcard = true;
				base.gameObject.guiTexture.texture = cardbutton[1];
				StartCoroutine(enemyattack.BossAbnormalStatus(1));
				yield return new WaitForSeconds(2f);
				Debug.Log("Healing Power Executed");
				yield break;
			}
			// Every skill except Healing can miss, using the same check as the basic attack.
			HitChance = UnityEngine.Random.Range(0, 100);
			Debug.Log(HitChance);
			if (HitChance <= MissChance)
			{
				StartCoroutine(MissHit());
				yield break;
			}
			// Start sets only one skill flag, so this order of BadLuck, Blind, Bleed and Bless
			// matters only if flags are set by hand.
			if (BadLuck)
			{
				goingfront = true;
				yield return new WaitForSeconds(1f);
				camerashake.ShakeHigh();
				GameObject clone5 = (UnityEngine.Object.Instantiate(skillparticle[1], bosshitposition.transform.position, bosshitposition.transform.rotation) as GameObject);
				clone5.SetActive(true);
				yield return new WaitForSeconds(0.5f);
				textcriticalTEXT.guiText.text = "JINX!";
				scaleobject.StartScale();
				usedcard = true;
				lockcard = true;
				base.gameObject.guiTexture.texture = cardbutton[1];
				// Status codes sent to the enemy: 1 for Healing and Bless, 2 for Jinx, 3 for
				// Blind, 4 for Bleed.
				StartCoroutine(enemyattack.BossAbnormalStatus(2));
				yield return new WaitForSeconds(2f);
				textcriticalTEXT2.guiText.text = string.Empty;
				textcriticalTEXT2.guiText.enabled = false;
				goingback = true;
				Debug.Log("BadLuck curse Executed");
			}
			else if (Blind)
			{
				goingfront = true;
				yield return new WaitForSeconds(1f);
				camerashake.ShakeHigh();
				GameObject clone6 = (UnityEngine.Object.Instantiate(skillparticle[2], bosshitposition.transform.position, bosshitposition.transform.rotation) as GameObject);
				clone6.SetActive(true);
				yield return new WaitForSeconds(0.5f);
				textcriticalTEXT.guiText.text = "BLIND!";
				scaleobject.StartScale();
				usedcard = true;
				lockcard = true;
				base.gameObject.guiTexture.texture = cardbutton[1];
				StartCoroutine(enemyattack.BossAbnormalStatus(3));
				yield return new WaitForSeconds(2f);
				textcriticalTEXT2.guiText.text = string.Empty;
				textcriticalTEXT2.guiText.enabled = false;
				goingback = true;
				// Blind also moves the info panel down to y -0.09.
				Vector3 infoPosition = GameObject.Find("characterinfo").transform.position;
				infoPosition.y = -0.09f;
				GameObject.Find("characterinfo").transform.position = infoPosition;
				Debug.Log("Blind curse Executed");
			}
			else if (Bleed)
			{
				goingfront = true;
				yield return new WaitForSeconds(1f);
				camerashake.ShakeHigh();
				GameObject clone7 = (UnityEngine.Object.Instantiate(skillparticle[3], bosshitposition.transform.position, bosshitposition.transform.rotation) as GameObject);
				clone7.SetActive(true);
				yield return new WaitForSeconds(0.5f);
				textcriticalTEXT.guiText.text = "BLEED!";
				scaleobject.StartScale();
				usedcard = true;
				lockcard = true;
				base.gameObject.guiTexture.texture = cardbutton[1];
				// The bleed count is the roll itself, so a roll of 4 gives the enemy a BleedCount
				// of 4 before status 4 starts.
				enemyattack.BleedCount = (int)n;
				StartCoroutine(enemyattack.BossAbnormalStatus(4));
				yield return new WaitForSeconds(2f);
				textcriticalTEXT2.guiText.text = string.Empty;
				textcriticalTEXT2.guiText.enabled = false;
				goingback = true;
				Debug.Log("BadLuck curse Executed");
			}
			else
			{
				// With no skill flag set, the super attack ends here after its miss check.
				if (!Bless)
				{
					yield break;
				}
				yield return new WaitForSeconds(1f);
				camerashake.ShakeHigh();
				GameObject clone8 = (UnityEngine.Object.Instantiate(skillparticle[4], bosshitposition.transform.position, bosshitposition.transform.rotation) as GameObject);
				clone8.SetActive(true);
				yield return new WaitForSeconds(0.5f);
				textcriticalTEXT.guiText.text = "BLESSING!";
				scaleobject.StartScale();
				usedcard = true;
				lockcard = true;
				base.gameObject.guiTexture.texture = cardbutton[1];
				// Bless flags the roll button instead of acting on the enemy, and it does not move
				// the character.
				rollbutton.bless = true;
				StartCoroutine(enemyattack.BossAbnormalStatus(1));
				yield return new WaitForSeconds(2f);
				textcriticalTEXT2.guiText.text = string.Empty;
				textcriticalTEXT2.guiText.enabled = false;
				Debug.Log("BadLuck curse Executed");
			}
		}
	}

	/// <summary>
	/// Resets the face to texture 0 only for a card that is neither locked nor used. CardClicked
	/// calls it on every card before locking them.
	/// </summary>
	public virtual void CardHighlight()
	{
		if (!lockcard && !usedcard)
		{
			base.gameObject.guiTexture.texture = cardbutton[0];
			Allcardlock = true;
			Debug.Log("cardhighlight function");
		}
	}

	/// <summary>
	/// Adds half of defaultHitPoints and caps at it: 150 of 200 becomes 250, capped to 200. The
	/// parameter is not read, and dead cards are skipped.
	/// </summary>
	public virtual void SuperHeal(int m)
	{
		if (!chadeath)
		{
			// Both the amount and the cap depend on defaultHitPoints, so this needs
			// CalculateLevels to have finished.
			HitPoints = (int)(HitPoints + defaultHitPoints * 0.5f);
			if (HitPoints >= defaultHitPoints)
			{
				Debug.Log("heal01");
				HitPoints = defaultHitPoints;
			}
			healthPercentage = (float)(HitPoints * 100 / defaultHitPoints);
			Vector3 scale = healthBar.transform.localScale;
			scale.x = healthPercentage / 100f;
			healthBar.transform.localScale = scale;
			chatext.guiText.text = string.Empty + HitPoints;
			Debug.Log("heal02");
		}
	}

	/// <summary>
	/// After one second, plays the miss effect on the enemy, marks this card used, locked and on
	/// face 1, and starts the enemy's evade routine.
	/// </summary>
	public virtual IEnumerator MissHit()
	{
		yield return new WaitForSeconds(1f);
		camerashake.ShakeHigh();
		GameObject clone7 = (UnityEngine.Object.Instantiate(missparticle, bosshitposition.transform.position, bosshitposition.transform.rotation) as GameObject);
		clone7.SetActive(true);
		textcriticalTEXT.guiText.text = "MISS!";
		scaleobject.StartScale();
		usedcard = true;
		lockcard = true;
		base.gameObject.guiTexture.texture = cardbutton[1];
		StartCoroutine(enemyattack.BossEvadeHit());
		yield return new WaitForSeconds(2f);
		textcriticalTEXT2.guiText.text = string.Empty;
		Debug.Log("Boss Evade Hit");
	}

	/// <summary>
	/// Triple combo: after a long shake and a banner, deals Damage × 10 × n to the enemy through
	/// BossDiceAttack, with no miss check and no element factor. Damage 20 and n 3 give 600. It
	/// takes about ten seconds, then hands off to ContinueAttack. It does not mark the card used.
	/// </summary>
	public virtual IEnumerator DiceComboAttack01(int n)
	{
		camerashake.ShakeLong();
		yield return new WaitForSeconds(2f);
		transasset3 = (GameObject.Find("speedlines_dice").GetComponent("TransAsset") as TransAsset);
		StartCoroutine(transasset3.OpenDoor());
		GameObject.Find("Text_DiceCombo").guiText.text = "TRIPLE ONE!";
		yield return new WaitForSeconds(3f);
		GameObject.Find("Text_DiceCombo").guiText.text = string.Empty;
		// Damage is computed after the banner, so it uses Damage as it stands at that moment.
		chadamage = Damage * 10 * n;
		yield return new WaitForSeconds(0.5f);
		camerashake.ShakeLow();
		GameObject clone = (UnityEngine.Object.Instantiate(diceparticle[0], bosshitposition.transform.position, bosshitposition.transform.rotation) as GameObject);
		clone.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		textcriticalTEXT.guiText.text = string.Empty + chadamage;
		scaleobject.StartScale();
		enemyattack.BossDiceAttack(chadamage);
		yield return new WaitForSeconds(2f);
		scaleobject.ShowElementStats();
		textcriticalTEXT2.guiText.enabled = true;
		textcriticalTEXT2.guiText.text = "TRIPLE ONE!";
		yield return new WaitForSeconds(2f);
		StartCoroutine(ContinueAttack());
	}

	/// <summary>
	/// The same sequence and damage as DiceComboAttack01, with the TRIPLE TWO banner.
	/// </summary>
	public virtual IEnumerator DiceComboAttack02(int n)
	{
		camerashake.ShakeLong();
		yield return new WaitForSeconds(2f);
		transasset3 = (GameObject.Find("speedlines_dice").GetComponent("TransAsset") as TransAsset);
		StartCoroutine(transasset3.OpenDoor());
		GameObject.Find("Text_DiceCombo").guiText.text = "TRIPLE TWO!";
		yield return new WaitForSeconds(3f);
		GameObject.Find("Text_DiceCombo").guiText.text = string.Empty;
		chadamage = Damage * 10 * n;
		yield return new WaitForSeconds(0.5f);
		camerashake.ShakeLow();
		GameObject clone = (UnityEngine.Object.Instantiate(diceparticle[0], bosshitposition.transform.position, bosshitposition.transform.rotation) as GameObject);
		clone.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		textcriticalTEXT.guiText.text = string.Empty + chadamage;
		scaleobject.StartScale();
		enemyattack.BossDiceAttack(chadamage);
		yield return new WaitForSeconds(2f);
		scaleobject.ShowElementStats();
		textcriticalTEXT2.guiText.enabled = true;
		textcriticalTEXT2.guiText.text = "TRIPLE TWO!";
		yield return new WaitForSeconds(2f);
		StartCoroutine(ContinueAttack());
	}

	/// <summary>
	/// The same sequence and damage as DiceComboAttack01, with the TRIPLE THREE banner.
	/// </summary>
	public virtual IEnumerator DiceComboAttack03(int n)
	{
		camerashake.ShakeLong();
		yield return new WaitForSeconds(2f);
		transasset3 = (GameObject.Find("speedlines_dice").GetComponent("TransAsset") as TransAsset);
		StartCoroutine(transasset3.OpenDoor());
		GameObject.Find("Text_DiceCombo").guiText.text = "TRIPLE THREE!";
		yield return new WaitForSeconds(3f);
		GameObject.Find("Text_DiceCombo").guiText.text = string.Empty;
		chadamage = Damage * 10 * n;
		yield return new WaitForSeconds(0.5f);
		camerashake.ShakeLow();
		GameObject clone = (UnityEngine.Object.Instantiate(diceparticle[0], bosshitposition.transform.position, bosshitposition.transform.rotation) as GameObject);
		clone.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		textcriticalTEXT.guiText.text = string.Empty + chadamage;
		scaleobject.StartScale();
		enemyattack.BossDiceAttack(chadamage);
		yield return new WaitForSeconds(2f);
		scaleobject.ShowElementStats();
		textcriticalTEXT2.guiText.enabled = true;
		textcriticalTEXT2.guiText.text = "TRIPLE THREE!";
		yield return new WaitForSeconds(2f);
		StartCoroutine(ContinueAttack());
	}

	/// <summary>
	/// The same sequence and damage as DiceComboAttack01, with the TRIPLE FOUR banner.
	/// </summary>
	public virtual IEnumerator DiceComboAttack04(int n)
	{
		camerashake.ShakeLong();
		yield return new WaitForSeconds(2f);
		transasset3 = (GameObject.Find("speedlines_dice").GetComponent("TransAsset") as TransAsset);
		StartCoroutine(transasset3.OpenDoor());
		GameObject.Find("Text_DiceCombo").guiText.text = "TRIPLE FOUR!";
		yield return new WaitForSeconds(3f);
		GameObject.Find("Text_DiceCombo").guiText.text = string.Empty;
		chadamage = Damage * 10 * n;
		yield return new WaitForSeconds(0.5f);
		camerashake.ShakeLow();
		GameObject clone = (UnityEngine.Object.Instantiate(diceparticle[0], bosshitposition.transform.position, bosshitposition.transform.rotation) as GameObject);
		clone.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		textcriticalTEXT.guiText.text = string.Empty + chadamage;
		scaleobject.StartScale();
		enemyattack.BossDiceAttack(chadamage);
		yield return new WaitForSeconds(2f);
		scaleobject.ShowElementStats();
		textcriticalTEXT2.guiText.enabled = true;
		textcriticalTEXT2.guiText.text = "TRIPLE FOUR!";
		yield return new WaitForSeconds(2f);
		StartCoroutine(ContinueAttack());
	}

	/// <summary>
	/// The same sequence and damage as DiceComboAttack01, with the TRIPLE FIVE banner.
	/// </summary>
	public virtual IEnumerator DiceComboAttack05(int n)
	{
		camerashake.ShakeLong();
		yield return new WaitForSeconds(2f);
		transasset3 = (GameObject.Find("speedlines_dice").GetComponent("TransAsset") as TransAsset);
		StartCoroutine(transasset3.OpenDoor());
		GameObject.Find("Text_DiceCombo").guiText.text = "TRIPLE FIVE!";
		yield return new WaitForSeconds(3f);
		GameObject.Find("Text_DiceCombo").guiText.text = string.Empty;
		chadamage = Damage * 10 * n;
		yield return new WaitForSeconds(0.5f);
		camerashake.ShakeLow();
		GameObject clone = (UnityEngine.Object.Instantiate(diceparticle[0], bosshitposition.transform.position, bosshitposition.transform.rotation) as GameObject);
		clone.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		textcriticalTEXT.guiText.text = string.Empty + chadamage;
		scaleobject.StartScale();
		enemyattack.BossDiceAttack(chadamage);
		yield return new WaitForSeconds(2f);
		scaleobject.ShowElementStats();
		textcriticalTEXT2.guiText.enabled = true;
		textcriticalTEXT2.guiText.text = "TRIPLE FIVE!";
		yield return new WaitForSeconds(2f);
		StartCoroutine(ContinueAttack());
	}

	/// <summary>
	/// The same sequence and damage as DiceComboAttack01, with the TRIPLE SIX banner. With n 6 and
	/// Damage 20 it deals 1200.
	/// </summary>
	public virtual IEnumerator DiceComboAttack06(int n)
	{
		camerashake.ShakeLong();
		yield return new WaitForSeconds(2f);
		transasset3 = (GameObject.Find("speedlines_dice").GetComponent("TransAsset") as TransAsset);
		StartCoroutine(transasset3.OpenDoor());
		GameObject.Find("Text_DiceCombo").guiText.text = "TRIPLE SIX!";
		yield return new WaitForSeconds(3f);
		GameObject.Find("Text_DiceCombo").guiText.text = string.Empty;
		chadamage = Damage * 10 * n;
		yield return new WaitForSeconds(0.5f);
		camerashake.ShakeLow();
		GameObject clone = (UnityEngine.Object.Instantiate(diceparticle[0], bosshitposition.transform.position, bosshitposition.transform.rotation) as GameObject);
		clone.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		textcriticalTEXT.guiText.text = string.Empty + chadamage;
		scaleobject.StartScale();
		enemyattack.BossDiceAttack(chadamage);
		yield return new WaitForSeconds(2f);
		scaleobject.ShowElementStats();
		textcriticalTEXT2.guiText.enabled = true;
		textcriticalTEXT2.guiText.text = "TRIPLE SIX!";
		yield return new WaitForSeconds(2f);
		StartCoroutine(ContinueAttack());
	}

	/// <summary>
	/// Double dice: deals Damage × 2 × n, so Damage 20 and n 5 give 200, with shorter waits. It
	/// takes about 4.5 seconds before ContinueAttack.
	/// </summary>
	public virtual IEnumerator DiceComboAttack07(int n)
	{
		camerashake.ShakeLong();
		yield return new WaitForSeconds(0.5f);
		transasset3 = (GameObject.Find("speedlines_dice").GetComponent("TransAsset") as TransAsset);
		StartCoroutine(transasset3.OpenDoor());
		GameObject.Find("Text_DiceCombo").guiText.text = "DOUBLE DICE!";
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Text_DiceCombo").guiText.text = string.Empty;
		// As in the triple combos, this goes straight to BossDiceAttack, with no miss check or
		// element factor.
		chadamage = Damage * 2 * n;
		yield return new WaitForSeconds(0.5f);
		camerashake.ShakeLow();
		GameObject clone = (UnityEngine.Object.Instantiate(diceparticle[0], bosshitposition.transform.position, bosshitposition.transform.rotation) as GameObject);
		clone.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		textcriticalTEXT.guiText.text = string.Empty + chadamage;
		scaleobject.StartScale();
		enemyattack.BossDiceAttack(chadamage);
		yield return new WaitForSeconds(0.5f);
		scaleobject.ShowElementStats();
		textcriticalTEXT2.guiText.enabled = true;
		textcriticalTEXT2.guiText.text = "DOUBLE DICE!";
		yield return new WaitForSeconds(2f);
		StartCoroutine(ContinueAttack());
	}

	/// <summary>
	/// The same as DiceComboAttack07, except every wait is half a second, three seconds in all.
	/// </summary>
	public virtual IEnumerator DiceComboAttack08(int n)
	{
		camerashake.ShakeLong();
		yield return new WaitForSeconds(0.5f);
		transasset3 = (GameObject.Find("speedlines_dice").GetComponent("TransAsset") as TransAsset);
		StartCoroutine(transasset3.OpenDoor());
		GameObject.Find("Text_DiceCombo").guiText.text = "DOUBLE DICE!";
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Text_DiceCombo").guiText.text = string.Empty;
		chadamage = Damage * 2 * n;
		yield return new WaitForSeconds(0.5f);
		camerashake.ShakeLow();
		GameObject clone = (UnityEngine.Object.Instantiate(diceparticle[0], bosshitposition.transform.position, bosshitposition.transform.rotation) as GameObject);
		clone.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		textcriticalTEXT.guiText.text = string.Empty + chadamage;
		scaleobject.StartScale();
		enemyattack.BossDiceAttack(chadamage);
		yield return new WaitForSeconds(0.5f);
		scaleobject.ShowElementStats();
		textcriticalTEXT2.guiText.enabled = true;
		textcriticalTEXT2.guiText.text = "DOUBLE DICE!";
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(ContinueAttack());
	}

	/// <summary>
	/// Identical in timing and damage to DiceComboAttack08.
	/// </summary>
	public virtual IEnumerator DiceComboAttack09(int n)
	{
		camerashake.ShakeLong();
		yield return new WaitForSeconds(0.5f);
		transasset3 = (GameObject.Find("speedlines_dice").GetComponent("TransAsset") as TransAsset);
		StartCoroutine(transasset3.OpenDoor());
		GameObject.Find("Text_DiceCombo").guiText.text = "DOUBLE DICE!";
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Text_DiceCombo").guiText.text = string.Empty;
		chadamage = Damage * 2 * n;
		yield return new WaitForSeconds(0.5f);
		camerashake.ShakeLow();
		GameObject clone = (UnityEngine.Object.Instantiate(diceparticle[0], bosshitposition.transform.position, bosshitposition.transform.rotation) as GameObject);
		clone.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		textcriticalTEXT.guiText.text = string.Empty + chadamage;
		scaleobject.StartScale();
		enemyattack.BossDiceAttack(chadamage);
		yield return new WaitForSeconds(0.5f);
		scaleobject.ShowElementStats();
		textcriticalTEXT2.guiText.enabled = true;
		textcriticalTEXT2.guiText.text = "DOUBLE DICE!";
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(ContinueAttack());
	}

	/// <summary>
	/// Half a second after a combo, clears the combo text and closes the speed lines. Only while
	/// the boss is still alive does it ask the roll button for the next roll.
	/// </summary>
	public virtual IEnumerator ContinueAttack()
	{
		yield return new WaitForSeconds(0.5f);
		textcriticalTEXT2.guiText.text = string.Empty;
		textcriticalTEXT2.guiText.enabled = false;
		transasset3 = (GameObject.Find("speedlines_dice").GetComponent("TransAsset") as TransAsset);
		transasset3.CloseDoor();
		if (!enemyattack.bossdeath)
		{
			rollbutton.preRoll();
		}
	}
}
