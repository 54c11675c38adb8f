/*
 * Runs one boss in a card battle. Start waits one second, then loads the boss's stats, element and
 * class from the shared ChaStats tables by bossID and finds the scene objects it drives. Player
 * actions report in through bossdeducthealth, BossDiceAttack, BossAbnormalStatus and BossEvadeHit.
 * All of these except BossDiceAttack count a turn in AttackCount, and once it reaches
 * AttackCountLimit the boss rolls a die in Attack and hits a random card in damagecard. Update
 * slides the boss sprite while goingfront or goingback is set, EndGame pays out when health
 * reaches zero, and ReshuffleCard tracks lost cards.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemyAttack : MonoBehaviour {

private TransAsset transasset ;
private TransAsset transasset2 ;
private TransAsset transasset3 ;
private CardClick cardclick ;
private ChaStats chastats ;
private CameraShake camerashake ;
private CountingExp countingexp ;
private StoreData storedata ;

private GameObject dicemain ;

public GameObject character ;
public Transform healthBar ;
public bool bossdeath ;
public GameObject bosspivot ;
public GameObject bosstext ;
public GameObject dice ;
public GameObject basicparticle ;
public GameObject superparticle ;
public GameObject moveparticle ;
public GameObject dieparticle ;
public GameObject BossCharacter ;

private int defaultHitPoints ;
private float healthPercentage ;

private GameObject textdamage ;

public int randomNumber ;
public int randomSkill ;
 
public GameObject[] Card ;
public GameObject[] CardPotrait ;
/// <summary>
/// Number of player cards lost, counted by ReshuffleCard and capped at 3; it narrows the card index
/// range rolled in Attack.
/// </summary>
private int deathcard = 0 ;
public int bossID ;

public int BossHealth ;
public int BossDamage ;
public int BossSuperDamage ;
public int BossExp ;
public int BossGold ;

public bool BadLuckCurse ;
public bool BlindCurse ;
public GameObject BadLuckIcon ;
public GameObject BlindIcon ;
public GameObject BleedIcon ;

public bool Fire ;
public bool Ice ;
public bool Poison ;

public bool LowClass ;
public bool MidClass ;
public bool HighClass ;
public bool Legendary ;

/// <summary>
/// Start sets this from the boss category to 30, 20, 10 or 0 for categories 1 to 4; any other
/// category keeps 30.
/// </summary>
public int MissChance = 30;
public int HitChance ;
public int BleedCount ;

/// <summary>
/// Player turns since the boss last attacked; Attack sets it back to 0.
/// </summary>
public int AttackCount;
/// <summary>
/// ReshuffleCard resets this to the number of cards left.
/// </summary>
public int AttackCountLimit = 3 ;
private int randomcard ;
private GameObject indicator ;
public string ChosenCard;
private GameObject targetslot ;

public AudioClip dicesound;
private GameObject initialposition ;
private GameObject attackposition ;
public int StageNumber ;

/// <summary>
/// Update polls these flags to slide the character toward the attack position or back to the start
/// position.
/// </summary>
private bool goingfront ;
private bool goingback ;

public IEnumerator Start () {

// Scene lookups happen only after this one-second wait, and Update checks bosstext for null in the
// meantime.
yield return new WaitForSeconds(1);

Card = GameObject.FindGameObjectsWithTag("Card");
chastats = GameObject.Find("Main Stats").GetComponent<ChaStats>();

// Choose boss health 
BossHealth = chastats.BossHealth[bossID];
BossDamage = chastats.BossDamage[bossID];
BossSuperDamage = chastats.BossSuperDamage[bossID];
BossExp = chastats.BossExp[bossID];
BossGold = chastats.BossGold[bossID];

bosstext = GameObject.Find("healthbar_text_04enemy");
textdamage = GameObject.Find("Text_Damage");
camerashake = GameObject.Find("CameraShaker").GetComponent<CameraShake>();
indicator = GameObject.Find("indicator");

// Full health is kept so that the health bar can be scaled as a percentage of it.
defaultHitPoints = BossHealth;
initialposition = GameObject.Find("EnemyStartPos");
attackposition = GameObject.Find("EnemyAttkPos");


BleedIcon = GameObject.Find("Icon_Bleed");
BadLuckIcon = GameObject.Find("Icon_BadLuck");
BlindIcon = GameObject.Find("Icon_Blind");

BleedIcon.SetActive(false);
BadLuckIcon.SetActive(false);
BlindIcon.SetActive(false);

// name
	if(bossID == 24)
		GameObject.Find("name_text_enemy").guiText.text = "Demon Lord" ;
	else
		GameObject.Find("name_text_enemy").guiText.text = chastats.ChaName[bossID] ;

// choosing status
	if(chastats.BossStatus[bossID] == 1)
		Fire = true;
	else if(chastats.BossStatus[bossID] == 2)
		Fire = true;
	else if(chastats.BossStatus[bossID] == 3)
		Fire = true;
	else if(chastats.BossStatus[bossID] == 4)
		Ice = true;
	else if(chastats.BossStatus[bossID] == 5)
		Ice = true;
	else if(chastats.BossStatus[bossID] == 6)
		Ice = true;
	else if(chastats.BossStatus[bossID] == 7)
		Poison = true;
	else if(chastats.BossStatus[bossID] == 8)
		Poison = true;
	else if(chastats.BossStatus[bossID] == 9)
		Poison = true;
	
// choosing class
	if(chastats.BossCategory[bossID] == 1){
		// Categories are checked one by one, so a value of 1 to 4 sets one class flag and its
		// MissChance, and any other value leaves all four flags false. The status block above maps
		// 1–3 to Fire, 4–6 to Ice and 7–9 to Poison.
		LowClass = true;
		MissChance = 30;
	}
	if(chastats.BossCategory[bossID] == 2){
		MidClass = true;
		MissChance = 20;
	}
	if(chastats.BossCategory[bossID] == 3){
		HighClass = true;
		MissChance = 10;
	}
	if(chastats.BossCategory[bossID] == 4){
		Legendary = true;
		MissChance = 0;
	}
}

public void Update()
{
	if(bosstext != null)
	 	bosstext.guiText.text = ""+BossHealth ;

	// The character moves 20 units per second along x, so at 50 frames per second each step is 0.4
	// units. Once it reaches or passes the attack position, the flag clears and a move particle is
	// spawned there.
	if(goingfront){
		Vector3 frontpos = character.transform.position;
		frontpos.x = character.transform.position.x + (20 * Time.deltaTime);
		character.transform.position = frontpos;
		if(character.transform.position.x >= attackposition.transform.position.x)
		{
			goingfront = false;
			GameObject movenowclone;
			movenowclone = null;
			movenowclone = (GameObject)Instantiate (moveparticle, attackposition.transform.position, attackposition.transform.rotation);
	    	movenowclone.SetActive(true);
		}
	}
	// This mirrors the forward move but stops at the start position.
	if(goingback){
		Vector3 backpos = character.transform.position;
		backpos.x = character.transform.position.x - (20 * Time.deltaTime);
		character.transform.position = backpos;
		if(character.transform.position.x <=  initialposition.transform.position.x)
		{
			goingback = false;
			GameObject movebackclone;
			movebackclone = null;
			movebackclone = (GameObject)Instantiate (moveparticle, initialposition.transform.position, initialposition.transform.rotation);
			movebackclone.SetActive(true);
		}
	}
}

// Boss hit indicator
public IEnumerator BossHitIndicator()
 {
	// The renderer is toggled four times at 0.1-second steps, 0.8 seconds in all, and ends
	// visible.
	BossCharacter.renderer.enabled = false;
	yield return new WaitForSeconds(0.1f);
	BossCharacter.renderer.enabled = true;
	yield return new WaitForSeconds(0.1f);
	BossCharacter.renderer.enabled = false;
	yield return new WaitForSeconds(0.1f);
	BossCharacter.renderer.enabled = true;
	yield return new WaitForSeconds(0.1f);
	BossCharacter.renderer.enabled = false;
	yield return new WaitForSeconds(0.1f);
	BossCharacter.renderer.enabled = true;
	yield return new WaitForSeconds(0.1f);
	BossCharacter.renderer.enabled = false;
	yield return new WaitForSeconds(0.1f);
	BossCharacter.renderer.enabled = true;
}

// BOSS deduct health to characters
public IEnumerator bossdeducthealth(int chadamage)
{
	// Bleed takes 10% of health, truncated, before the player's damage is applied. At 250 health
	// it deals 25 and uses up one stack. The two-second wait also delays the player's damage.
	if(BleedCount >= 1)
	{
		int BleedDamage;
		BleedDamage = (int)(BossHealth * 0.1f);
		yield return null;
		BossHealth = BossHealth - BleedDamage;
		BleedCount = BleedCount - 1;
		GameObject.Find("Text_Bleed").guiText.text = "" + BleedDamage + " Bleed";
		GameObject.Find("Text_BleedCount").guiText.text = "x" + BleedCount;
		yield return new WaitForSeconds(2);
		GameObject.Find("Text_Bleed").guiText.text = "";
		Debug.Log("Bleed Curse");
	}
	else if(BleedCount == 0)
	{
		// With no stacks left, the bleed icon and both texts are cleared.
		BleedIcon.SetActive(false);
		GameObject.Find("Text_Bleed").guiText.text = "";
		GameObject.Find("Text_BleedCount").guiText.text = "";
	}
	
	BossHealth = BossHealth - chadamage;

	// Boss health PERCENTAGE
	if(BossHealth > 0)
	{
	// This is an integer percentage of full health: 45 of 100 gives 45 and a bar x-scale of 0.45.
	// It runs only while health is positive, and EndGame zeroes the bar otherwise.
	healthPercentage = (BossHealth * 100)/defaultHitPoints  ;
	Vector3 barscale = healthBar.localScale;
	barscale.x = healthPercentage/100 ;
	healthBar.localScale = barscale;
	StartCoroutine( BossHitIndicator() );
	Debug.Log("boss hp downed " + healthPercentage);
	}

	// EndGame sets bossdeath at once, so this check keeps a later hit from starting EndGame again.
	if(BossHealth <= 0 && bossdeath == false )
		StartCoroutine ( EndGame () );

	if(bossdeath == false)
	{
		// Each player turn reported here counts toward the boss's next attack.
		AttackCount = AttackCount + 1;

		// At or past the limit: a turn counted after ReshuffleCard lowers the limit below the
		// current count still triggers an attack.
		if(AttackCount >= AttackCountLimit)
		{
			// The 4-second wait happens inside this coroutine; Attack does nothing if the boss died
			// during it.
			yield return new WaitForSeconds(3);
			indicator.transform.position = bosspivot.transform.position ;
			yield return new WaitForSeconds(1);
			StartCoroutine ( Attack() );
		}
	}
}

/// <summary>
/// Dice damage updates health and the bar as bossdeducthealth does, but it skips bleed and counts
/// no turn.
/// </summary>
public void BossDiceAttack(int dicedamage)
{
	BossHealth = BossHealth - dicedamage;

	// Boss health PERCENTAGE
	if(BossHealth > 0)
	{
	healthPercentage = (BossHealth * 100)/defaultHitPoints  ;
	Vector3 barscale = healthBar.localScale;
	barscale.x = healthPercentage/100 ;
	healthBar.localScale = barscale;
	StartCoroutine( BossHitIndicator() );
	}
	if(BossHealth <= 0 && bossdeath == false )
		StartCoroutine ( EndGame () );
}

// Ending game 
public IEnumerator EndGame()
{
	// Setting bossdeath first makes the turn-counting methods and Attack stop the boss from
	// acting.
	BossHealth = 0;
	bossdeath = true;
	healthPercentage = (0)/defaultHitPoints  ;
	Vector3 barscale = healthBar.localScale;
	barscale.x = healthPercentage/100 ;
	healthBar.localScale = barscale;

	GameObject dieclone;
	dieclone = null;
	// The death effect appears at the start position, and the boss stays hidden while the effect
	// plays for four seconds.
	dieclone = (GameObject)Instantiate (dieparticle, initialposition.transform.position, initialposition.transform.rotation);
    dieclone.SetActive(true);
	BossCharacter.SetActive(false);

	// open door for rewards
	yield return new WaitForSeconds(4);

	dieclone.SetActive(false);
	// stop music
	SceneSong scenesong;
	scenesong = GameObject.Find("SceneSong").GetComponent<SceneSong>();
	scenesong.StopAndVictory();
	
	// gold rewards
	GameObject.Find("Text_GoldReward").guiText.text = "" + BossGold;

	// Two panels are opened through their TransAsset doors, ChaCards first and then DialogueEnd,
	// reusing the same field.
	transasset2 = GameObject.Find("ChaCards").GetComponent<TransAsset>();
	StartCoroutine( transasset2.OpenDoor () );

	transasset2 = GameObject.Find("DialogueEnd").GetComponent<TransAsset>();
	StartCoroutine( transasset2.OpenDoor () );

	// unlock next stage; the last stage has none after it
	storedata = GameObject.Find("xmlstorage").GetComponent<StoreData>();
	if(StageNumber + 1 < storedata.stage.Length)
		storedata.stage[StageNumber + 1] = "unlocked" ;
	// The stage data is saved even when there is no next stage to unlock.
	storedata.SaveStage();
}

// Boss Abnormal status
public IEnumerator BossAbnormalStatus(int n)
{
	// n picks the effect: 1 only logs, 2 forces the next boss roll to 1, 3 zeroes the next boss
	// hit, and 4 shows the current BleedCount. Any other value only counts the turn.
	if(n==1)
		Debug.Log("Player Healing");
	else if(n==2)
	{
		BadLuckCurse = true ;
		BadLuckIcon.SetActive(true);
		Debug.Log("Jinx curse");
	}
	else if(n==3)
	{
		BlindCurse = true ;
		BlindIcon.SetActive(true);
		Debug.Log("I am Blind");
	}
	else if(n==4)
	{
		GameObject.Find("Text_BleedCount").guiText.text = "x" + BleedCount;
		BleedIcon.SetActive(true);
		Debug.Log("I am Blind");
	}
		
	if(bossdeath == false)
	{
		AttackCount = AttackCount + 1;

		if(AttackCount >= AttackCountLimit)
		{
			yield return new WaitForSeconds(3);
			indicator.transform.position = bosspivot.transform.position ;
			yield return new WaitForSeconds(1);
			StartCoroutine ( Attack() );
		}
	}
}

/// <summary>
/// An evaded player action still counts as a turn toward the boss attack.
/// </summary>
public IEnumerator BossEvadeHit()
{
	if(bossdeath == false)
	{
		AttackCount = AttackCount + 1;

		if(AttackCount >= AttackCountLimit)
		{
			yield return new WaitForSeconds(3);
			indicator.transform.position = bosspivot.transform.position ;
			yield return new WaitForSeconds(1);
			StartCoroutine ( Attack() );
		}
	}
}

public IEnumerator Attack()
{
	if(bossdeath)
		yield break;
	// Bad luck forces a roll of 1. Otherwise the roll is 1 to 6, because the integer Random.Range
	// excludes its upper bound.
	if(BadLuckCurse){
		randomNumber = 1;
	}
else if(!BadLuckCurse)
	randomNumber = Random.Range(1, 7);
		
	yield return null;

	dice.SetActive(true);
	AudioSource.PlayClipAtPoint(dicesound, transform.position);

	// Every face does the same thing: it picks a card index from 0 up to 2 minus the lost cards,
	// plays that face's dice animation, waits its length and starts damagecard. Only the animation
	// and the log differ.
	if(randomNumber == 6)
	{
		randomcard = Random.Range(0, 3 - deathcard );
		dice.animation.Play("num6");
		yield return new WaitForSeconds(dice.animation["num6"].length);
		StartCoroutine( damagecard () );
		Debug.Log("Boss Ultimate power " + randomNumber);
	}
	else if(randomNumber == 5)
	{
		randomcard = Random.Range(0, 3 - deathcard );
		dice.animation.Play("num5");
		yield return new WaitForSeconds(dice.animation["num5"].length);
		StartCoroutine( damagecard () );
		Debug.Log("Boss Ultimate power " + randomNumber);
	}
	else if(randomNumber == 4)
	{
		randomcard = Random.Range(0, 3 - deathcard );
		dice.animation.Play("num4");
		yield return new WaitForSeconds(dice.animation["num4"].length);
		StartCoroutine( damagecard () );
		Debug.Log("Boss normal power " + randomNumber);
	}
	else if(randomNumber == 3)
	{
		randomcard = Random.Range(0, 3 - deathcard );
		dice.animation.Play("num3");
		yield return new WaitForSeconds(dice.animation["num3"].length);
		StartCoroutine( damagecard () );
		Debug.Log("Boss normal power " + randomNumber);
	}
	else if(randomNumber == 2)
	{
		randomcard = Random.Range(0, 3 - deathcard );
		dice.animation.Play("num2");
		yield return new WaitForSeconds(dice.animation["num2"].length);
		StartCoroutine( damagecard () );
		Debug.Log("Boss lousy power " + randomNumber);
	}	
	else if(randomNumber == 1)
	{
		randomcard = Random.Range(0, 3 - deathcard );
		dice.animation.Play("num1");
		yield return new WaitForSeconds(dice.animation["num1"].length);
		StartCoroutine( damagecard () );
		Debug.Log("Boss lousy power " + randomNumber);
	}
	// The counter is cleared once the dice animation ends, while damagecard keeps running on its
	// own.
	AttackCount = 0;
}

public IEnumerator damagecard()
{
	// After two seconds the dice is parked out of view at x = 100.
	yield return new WaitForSeconds(2);
	Vector3 dicepos = dice.transform.position;
	dicepos.x = 100 ;
	dice.transform.position = dicepos;

	cardclick = Card[randomcard].GetComponent<CardClick>() ;
	targetslot = cardclick.targetslot;
	// The card name is kept so the card can be looked up again after a short wait.
	ChosenCard = Card[randomcard].name;
	// The integer range gives skill 1 or 2.
	randomSkill = Random.Range(1, 3);

	yield return new WaitForSeconds(0.1f);
	cardclick = GameObject.Find(ChosenCard).GetComponent<CardClick>() ;
	
	if(randomSkill == 1){ 
		
		goingfront = true;
		dice.SetActive(false);
		yield return new WaitForSeconds(0.2f);
		
		float BossDmgValue;
		// Damage grows by 20% of BossDamage per pip. BossDamage 10 with a roll of 6 gives 10 × 1.2
		// + 10 = 22, and a roll of 1 gives 12. Blind makes it 0.
		BossDmgValue = (( BossDamage * (randomNumber*0.2f) ) + BossDamage);

		if(BlindCurse)
			BossDmgValue = 0;
			
		StartCoroutine( cardclick.deducthealth ((int)BossDmgValue) );

		Debug.Log("BossDmgValue "+ BossDmgValue );

		// HIT indicator
		GameObject clone;
		clone = null;
		clone = (GameObject)Instantiate (basicparticle, targetslot.transform.position, targetslot.transform.rotation);
		clone.SetActive(true);

		Debug.Log("BossNormalattack");
	}
	else if(randomSkill == 2){
		
		// The special attack uses the same formula, but it waits a full second before hitting and
		// shows the super particle.
		goingfront = true;
		dice.SetActive(false);
		yield return new WaitForSeconds(1);

		int BossSprValue;
		BossSprValue = (int)((( BossDamage * (randomNumber*0.2f) ) + BossDamage));

		if(BlindCurse)
			BossSprValue = 0;
		
		StartCoroutine( cardclick.deducthealth (BossSprValue) );

		Debug.Log("BossDmgValue "+ BossSprValue );

		// HIT indicator
		GameObject clone2;
		clone2 = null;
		clone2 = (GameObject)Instantiate (superparticle, targetslot.transform.position, targetslot.transform.rotation);
		clone2.SetActive(true);

		Debug.Log("BossSUPERattack");
	}
	
	camerashake.ShakeHigh();

	yield return new WaitForSeconds(1);
	// Curses last for one boss attack only, so they are cleared here and every card is told to
	// return to normal.
	goingback = true;

	// return to normal stance
	BadLuckCurse = false ;
	BlindCurse = false ;
	BadLuckIcon.SetActive(false);
	BlindIcon.SetActive(false);

	for(int i = 0; i < Card.Length; i++){
		cardclick =  Card[i].GetComponent<CardClick>() ;
		cardclick.Backtonormal();
	}

	// The indicator is moved out of view until the next attack places it on the boss again.
	Vector3 indicatorpos = indicator.transform.position;
	indicatorpos.y = 100 ;
	indicator.transform.position = indicatorpos;
}

public void ReshuffleCard()
{
	Debug.Log("Reshuffling");
	Card = GameObject.FindGameObjectsWithTag("Card");
	// With cards lost, the boss attacks after as many turns as there are cards left; two cards
	// left means an attack every two turns.
	AttackCountLimit = Card.Length;

	deathcard = deathcard + 1;

	// Three lost cards end the game: the counter is held at 3, the damage text is cleared, the
	// game-over pop-up opens and game-over music plays.
	if ( deathcard >= 3)
	{
		deathcard = 3 ;
		textdamage.guiText.text = "" ;
		transasset = GameObject.Find("PopUpGameOver").GetComponent<TransAsset>();
		StartCoroutine( transasset.OpenDoor() );

		SceneSong scenesong;
		scenesong = GameObject.Find("SceneSong").GetComponent<SceneSong>();
		scenesong.StopAndGameOver();
	}
	Debug.Log("Reshuffling2");
}
}
