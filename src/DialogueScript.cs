/*
 * Runs a tap-through conversation shown before or after a battle. Start reads the stage number
 * from the enemy object, fills two parallel arrays with that stage's lines and matching portrait
 * textures, and then shows the first line. Each tap or click is accepted only while lockdelay is
 * clear and calls SendInfo, which advances clickcount, writes the next line and portrait, and
 * holds lockdelay for a quarter second. Once every line has been shown, the next accepted tap
 * takes the ending path, which opens the next screen and closes the dialogue's parent. EndChat
 * chooses both the set of lines and the ending, and it is read only after Start's first short
 * wait.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DialogueScript : MonoBehaviour {
	/// <summary>
	/// Door controller found on the ChaCards object; it is looked up only when a pre-battle
	/// conversation ends.
	/// </summary>
	private TransAsset transasset;
	/// <summary>
	/// Controller taken from parentasset; its CloseDoor call hides this conversation at the end of
	/// either path.
	/// </summary>
	private TransAsset transasset2;
	/// <summary>
	/// Controller found on the PopUpVictory object; it is looked up only when an after-battle
	/// conversation ends.
	/// </summary>
	private TransAsset transasset3;
	/// <summary>
	/// Found on the object named Enemy in Start; only its StageNumber is read, to choose which
	/// lines to load.
	/// </summary>
	private enemyAttack enemyattack;
	/// <summary>
	/// Reused for each of the first three tagged portraits when an after-battle conversation ends,
	/// so afterwards it holds only the last one.
	/// </summary>
	private CountingExp countingexp;
	/// <summary>
	/// Number of lines shown so far. SendInfo shows dialogue[clickcount - 1] right after
	/// incrementing it, so the value runs from 0 up to dialogue.Length. Reaching dialogue.Length is
	/// what sends the next accepted tap to the ending path. Because the field is public, a non-zero
	/// inspector value starts the conversation further along.
	/// </summary>
	public int clickcount;
	/// <summary>
	/// Stage number that selects the branch in Start. Start replaces it with StageNumber before any
	/// branch is checked. Only 1 to 60 have branches, so any other value leaves whatever arrays the
	/// inspector assigned.
	/// </summary>
	public int ID;
	/// <summary>
	/// Object holding the TransAsset whose CloseDoor ends the conversation; if that component is
	/// absent, the as-cast in SendInfo yields null.
	/// </summary>
	public GameObject parentasset;
	/// <summary>
	/// Input gate: while true, taps and clicks are refused. Start raises it before loading,
	/// SendInfo raises it for each line and lowers it 0.25 seconds later, and the ending path
	/// leaves it raised.
	/// </summary>
	public bool lockdelay;
	/// <summary>
	/// Lines for the current stage, replaced wholesale in Start. It is paired index for index with
	/// imagetexture, so imagetexture must be at least as long.
	/// </summary>
	public string[] dialogue;
	/// <summary>
	/// Portrait shown alongside each line; Start builds it by copying references out of emotion.
	/// </summary>
	public Texture[] imagetexture;
	/// <summary>
	/// Pool of portrait textures set in the inspector. Start reads indices 0 to 3, so it needs at
	/// least four entries.
	/// </summary>
	public Texture[] emotion;
	/// <summary>
	/// Object whose GUITexture receives each line's portrait.
	/// </summary>
	public GameObject imageasset;
	/// <summary>
	/// Object whose GUIText receives each line's text; the newline pieces concatenated into the
	/// lines become line breaks there.
	/// </summary>
	public GameObject textasset;
	/// <summary>
	/// False loads the pre-battle lines and ends by opening ChaCards. True loads the after-battle
	/// lines and ends by opening PopUpVictory and updating the tagged portraits.
	/// </summary>
	public bool EndChat;
	/// <summary>
	/// Filled only on the after-battle ending path by a tag search, so any inspector value is
	/// overwritten there.
	/// </summary>
	public GameObject[] CardPotrait;

	/// <summary>
	/// Gives ID a default of 1. Start overwrites it with the enemy's stage number, so this default
	/// matters only to code that reads ID before Start has run.
	/// </summary>
	public DialogueScript () {
		ID = 1;
	}

	/// <summary>
	/// Unity runs Start as a coroutine because it returns IEnumerator. Loading waits 0.1 seconds
	/// before reading EndChat and filling the arrays, then calls SendInfo once so the first line
	/// appears without a tap.
	/// </summary>
	public virtual IEnumerator Start () {
		// Looks up the object by name and the component by its type name. If no object named Enemy
		// exists, Find returns null and this line throws before anything is loaded.
		enemyattack = GameObject.Find("Enemy").GetComponent("enemyAttack") as enemyAttack;
		// Copied before the wait, so a StageNumber change during the following 0.1 seconds does
		// not affect which lines load.
		ID = enemyattack.StageNumber;
		// Taps wait until the first line is shown.
		lockdelay = true;
		// EndChat is read only after this wait, so a script that sets it within 0.1 seconds of
		// Start still selects the after-battle set.
		yield return new WaitForSeconds(0.1f);
		// This block and the EndChat block below are separate ifs rather than if and else, but
		// nothing between them changes EndChat, so exactly one of them runs.
		if (!EndChat) {
			// Each branch allocates fresh arrays of equal length and fills them index for index.
			// For stage 1 that is twelve lines, the longest set, whose portraits use emotion
			// indices 0, 1, 2, 3, 0, 0, 1, 2, 3, 0, 2, 3.
			if (ID == 1) {
				// The size must equal the highest index written below plus one. Adding a line
				// means raising both this size and the imagetexture size in the same branch.
				dialogue = new string[12];
				dialogue[0] = "Hi I am Shila,";
				dialogue[1] = "Welcome to the world of banshee,";
				dialogue[2] = "A demon lord with strong powers" + "\n" + "has come from hell,";
				dialogue[3] = "He controls the mind of some" + "\n" + "powerful banshees to attack " + "\n" + "others";
				dialogue[4] = "He has turned our world " + "\n" + "into darkness….";
				dialogue[5] = "No one can stop him…";
				dialogue[6] = "You are our only hope to set us " + "\n" + "free from his cruel tyranny,";
				dialogue[7] = "You need to defeat as many " + "\n" + "banshees as possible,";
				dialogue[8] = "Every time you defeat a banshee, ";
				dialogue[9] = "she will be free from the " + "\n" + "demon lord’s control,";
				dialogue[10] = "Roll the dice and cast damage " + "\n" + "to your opponent.";
				dialogue[11] = "Let's try it out!";
				// Same length as dialogue, since SendInfo reads both arrays with one index.
				imagetexture = new Texture[12];
				// Each entry copies a reference to one of the first four emotion textures; which
				// expression each index shows depends on how the inspector filled emotion.
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[1];
				imagetexture[2] = emotion[2];
				imagetexture[3] = emotion[3];
				imagetexture[4] = emotion[0];
				imagetexture[5] = emotion[0];
				imagetexture[6] = emotion[1];
				imagetexture[7] = emotion[2];
				imagetexture[8] = emotion[3];
				imagetexture[9] = emotion[0];
				imagetexture[10] = emotion[2];
				imagetexture[11] = emotion[3];
			}
			else if (ID == 2) {
				// Stage 2 has four lines with portraits 0 to 3 in order, the plainest pairing in
				// the chain.
				dialogue = new string[4];
				dialogue[0] = "Hi,did you realize?";
				dialogue[1] = "There are fire, ice and poison...." + "\n" + "three different elements" + "\n" + "of banshees.";
				dialogue[2] = "They are easy to differentiate by " + "\n" + "their colors.";
				dialogue[3] = "FIRE is red, ICE is blue and " + "\n" + "POISON is green.";
				imagetexture = new Texture[4];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[1];
				imagetexture[2] = emotion[2];
				imagetexture[3] = emotion[3];
			}
			else if (ID == 3) {
				// Stage 3 has four lines, and the last one reuses portrait 0 instead of 3.
				dialogue = new string[4];
				dialogue[0] = "The elements actually" + "\n" + "affect the damage directly,";
				dialogue[1] = "For example : " + "\n" + "fire banshees deals more damage " + "\n" + "to poison banshees,";
				dialogue[2] = "Poison banhsees deals" + "\n" + "more damage to ice,";
				dialogue[3] = "And ice can damage " + "\n" + "fire more effectively.";
				imagetexture = new Texture[4];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[1];
				imagetexture[2] = emotion[2];
				imagetexture[3] = emotion[0];
			}
			else if (ID == 4) {
				// Stage 4 has seven lines, the second-longest pre-battle set after stage 1.
				// Portrait 1 appears at both the second and fourth line.
				dialogue = new string[7];
				dialogue[0] = "Did you know?";
				dialogue[1] = "Some banshees" + "\n" + "have special skills with them?";
				dialogue[2] = "Some special skills" + "\n" + "can cause more damage" + "\n" + "to the enemy,";
				dialogue[3] = "And some is helpful to companions.";
				dialogue[4] = "In order to use a special skill,";
				dialogue[5] = "you need to press the " + "\n" + "'lightning symbol' next to" + "\n" + "the 'fist symbol'.";
				dialogue[6] = "Lets try it out!";
				imagetexture = new Texture[7];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[1];
				imagetexture[2] = emotion[2];
				imagetexture[3] = emotion[1];
				imagetexture[4] = emotion[3];
				imagetexture[5] = emotion[0];
				imagetexture[6] = emotion[2];
			}
			else if (ID == 5) {
				// Stage 5 has three lines and skips portrait 1, using indices 0, 2 and 3.
				dialogue = new string[3];
				dialogue[0] = "Some banshees uses" + "\n" + "the 'Blind' special skill,";
				dialogue[1] = "which can blind the enemy" + "\n" + "for 1 turn.";
				dialogue[2] = "So the enemy will miss" + "\n" + "all her attack on us";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[2];
				imagetexture[2] = emotion[3];
			}
			else if (ID == 6) {
				// Stage 6 has five lines; its portraits run 0, 3, 2, 1, 2.
				dialogue = new string[5];
				dialogue[0] = "Some banshees have" + "\n" + "a special skill called 'bleed'";
				dialogue[1] = "This skill will" + "\n" + "cast additional attack to enemy" + "\n" + "in the following turns,";
				dialogue[2] = "Depending on the" + "\n" + "dice number you get.";
				dialogue[3] = "For example," + "\n" + "if u get dice number five,";
				dialogue[4] = "your enemy will " + "\n" + "receive extra damage" + "\n" + "for the next five turns.";
				imagetexture = new Texture[5];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[3];
				imagetexture[2] = emotion[2];
				imagetexture[3] = emotion[1];
				imagetexture[4] = emotion[2];
			}
			else if (ID == 7) {
				// Stage 7 has four lines and opens on portrait 1 rather than 0.
				dialogue = new string[4];
				dialogue[0] = "Some banshee can use" + "\n" + "'Heal' special skill.";
				dialogue[1] = "They can heal our banshee" + "\n" + "during the battle..";
				dialogue[2] = "Oh , please don't forget,";
				dialogue[3] = "All the special skills " + "\n" + "have limited usage in every battle.";
				imagetexture = new Texture[4];
				imagetexture[0] = emotion[1];
				imagetexture[1] = emotion[2];
				imagetexture[2] = emotion[0];
				imagetexture[3] = emotion[1];
			}
			else if (ID == 8) {
				// Stage 8 has three lines and opens on portrait 3.
				dialogue = new string[3];
				dialogue[0] = "Did you realize?";
				dialogue[1] = "The power of attack" + "\n" + "is depending on " + "\n" + "the dice number rolled?";
				dialogue[2] = "The bigger number you get," + "\n" + "The more powerful your banshee" + "\n" + "will attack.";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[3];
				imagetexture[1] = emotion[1];
				imagetexture[2] = emotion[2];
			}
			else if (ID == 9) {
				dialogue = new string[3];
				dialogue[0] = "Some banshees have" + "\n" + "'Blessing' skill,";
				dialogue[1] = "This will make us" + "\n" + "roll a bigger number. ";
				dialogue[2] = "Do we have" + "\n" + "this type of banshee?";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[0];
				imagetexture[2] = emotion[3];
			}
			else if (ID == 10) {
				// Stage 10 has three lines with portraits in the order 3, 1, 0.
				dialogue = new string[3];
				dialogue[0] = "When the same dice number" + "\n" + "appear twice in every 3 round,";
				dialogue[1] = "You got a double dice,";
				dialogue[2] = "Which will deal" + "\n" + "higher damage to your enemy.";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[3];
				imagetexture[1] = emotion[1];
				imagetexture[2] = emotion[0];
			}
			else if (ID == 11) {
				// Stages 11 to 60 each have between one and four lines.
				dialogue = new string[2];
				dialogue[0] = "Master, this is Amilia,";
				dialogue[1] = "She looks friendly," + "\n" + "but don't underestimate her.";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[1];
			}
			else if (ID == 12) {
				// Stage 12 has the shortest pre-battle set, one line and one portrait. The opening
				// call already brings clickcount to 1, so the first accepted tap goes straight to
				// the ending path.
				dialogue = new string[1];
				dialogue[0] = "This one looks easy," + "\n" + "Let’s defeat her!";
				imagetexture = new Texture[1];
				imagetexture[0] = emotion[1];
			}
			else if (ID == 13) {
				dialogue = new string[3];
				dialogue[0] = "This one looks strong.";
				dialogue[1] = "Yes I know you" + "\n" + "are strong too, master,";
				dialogue[2] = "But please don't" + "\n" + "underestimate her.";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[1];
				imagetexture[1] = emotion[0];
				imagetexture[2] = emotion[3];
			}
			else if (ID == 14) {
				dialogue = new string[2];
				dialogue[0] = "Her name is Hercilia," + "\n" + "she is an Iceconda.";
				dialogue[1] = "She is not a weak one," + "\n" + "please be careful.";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[3];
			}
			else if (ID == 15) {
				dialogue = new string[3];
				dialogue[0] = "This is a middle ranking" + "\n" + "night wing, Eliana";
				dialogue[1] = "Don't you think she’s pretty?";
				dialogue[2] = "But she would suck" + "\n" + "your blood dry if she gets" + "\n" + "too close to you...";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[3];
				imagetexture[2] = emotion[0];
			}
			else if (ID == 16) {
				dialogue = new string[3];
				dialogue[0] = "Caritas is her name,";
				dialogue[1] = "A middle ranking" + "\n" + "Sun fairy banshee.";
				dialogue[2] = "No worry master," + "\n" + "you are good against ice banshee.";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[2];
				imagetexture[2] = emotion[3];
			}
			else if (ID == 17) {
				dialogue = new string[3];
				dialogue[0] = "Her name is Avicia." + "\n" + "A middle ranking red hornet" + "\n" + "banshee.";
				dialogue[1] = "I know you are" + "\n" + "good against ice banshee,";
				dialogue[2] = "but this one is fire," + "\n" + "be careful !";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[1];
				imagetexture[1] = emotion[0];
				imagetexture[2] = emotion[1];
			}
			else if (ID == 18) {
				dialogue = new string[3];
				dialogue[0] = "This is Lavina,";
				dialogue[1] = "She became a crazy carnivour" + "\n" + "since she was controled" + "\n" + "by the demon lord.";
				dialogue[2] = "She even ate her lovers.";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[1];
				imagetexture[2] = emotion[3];
			}
			else if (ID == 19) {
				dialogue = new string[3];
				dialogue[0] = "This is an ice bee, Pastora,";
				dialogue[1] = "She is not a bad banshee," + "\n" + "She spent most of her time" + "\n" + "collecting honey.";
				dialogue[2] = "However, she has become" + "\n" + "a killing machine now..";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[3];
				imagetexture[2] = emotion[1];
			}
			else if (ID == 20) {
				dialogue = new string[3];
				dialogue[0] = "Fidela is her name," + "\n" + "she cast magic with fire,";
				dialogue[1] = "But you have defeated" + "\n" + " fire banshees before,";
				dialogue[2] = "So I believe you can" + "\n" + "handle this one..";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[3];
				imagetexture[2] = emotion[0];
			}
			else if (ID == 21) {
				dialogue = new string[3];
				dialogue[0] = "She is a poison bat banshee," + "\n" + "Vesper is her name.";
				dialogue[1] = "I think she is afraid of " + "\n" + "fire banshees.";
				dialogue[2] = "You know what to do...";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[3];
				imagetexture[1] = emotion[0];
				imagetexture[2] = emotion[3];
			}
			else if (ID == 22) {
				dialogue = new string[2];
				dialogue[0] = "Oh...what a little poison spider,.";
				dialogue[1] = "She is weak," + "\n" + "But the demon lord has " + "\n" + "made her stronger than before.";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[2];
			}
			else if (ID == 23) {
				dialogue = new string[3];
				dialogue[0] = "Beatrix, a dangerous" + "\n" + "middle rank ice butterfly banshee..";
				dialogue[1] = "But you have experience" + "\n" + "against ice banshee,";
				dialogue[2] = "So I think this one" + "\n" + "should not be a problem for you.";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[3];
				imagetexture[1] = emotion[1];
				imagetexture[2] = emotion[0];
			}
			else if (ID == 24) {
				dialogue = new string[2];
				dialogue[0] = "This is the very cool Estella," + "\n" + "an ice scorpion banshee,";
				dialogue[1] = "We need poison banshee" + "\n" + "to fight her.";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[0];
			}
			else if (ID == 25) {
				dialogue = new string[2];
				dialogue[0] = "Oh no...this is Catalina," + "\n" + "she is an high rank ice bat.";
				dialogue[1] = "She is stronger than" + "\n" + "those you met before," + "\n" + "we better pray...";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[0];
			}
			else if (ID == 26) {
				dialogue = new string[2];
				dialogue[0] = "Another high rank banshee," + "\n" + "a fire bee...";
				dialogue[1] = "her name is Irina" + "\n" + "don't let her burn you" + "\n" + "into ash...";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[1];
				imagetexture[1] = emotion[3];
			}
			else if (ID == 27) {
				dialogue = new string[3];
				dialogue[0] = "Ah....this is the high rank" + "\n" + "poison scorpion banshee,";
				dialogue[1] = "Scythe is her name." + "\n" + "She likes to kill,";
				dialogue[2] = "even before she was" + "\n" + "controlled by the demon lord.";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[1];
				imagetexture[2] = emotion[0];
			}
			else if (ID == 28) {
				dialogue = new string[2];
				dialogue[0] = "What a lovely fire butterfly..." + "\n" + "Celeste, her ranking is high,";
				dialogue[1] = "She was respected by others" + "\n" + " before she got controlled" + "\n" + "by the demon lord.";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[1];
				imagetexture[1] = emotion[2];
			}
			else if (ID == 29) {
				dialogue = new string[2];
				dialogue[0] = "A high rank poison spider banshee.";
				dialogue[1] = "Her name is Arachne.";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[3];
				imagetexture[1] = emotion[2];
			}
			else if (ID == 30) {
				dialogue = new string[2];
				dialogue[0] = "Nerissa," + "\n" + "the high rank fire snake banshee,";
				dialogue[1] = "She is really hot..." + "\n" + "don't let her burn you into ash...";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[0];
			}
			else if (ID == 31) {
				dialogue = new string[2];
				dialogue[0] = "Lecia," + "\n" + "the high rank ice scorpion banshee.";
				dialogue[1] = "Not much information about her," + "\n" + "Be careful.";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[3];
			}
			else if (ID == 32) {
				dialogue = new string[3];
				dialogue[0] = "Laventia," + "\n" + " the high rank poison butterfly.";
				dialogue[1] = "Some people said,";
				dialogue[2] = "the  more colorful creatures" + "\n" + "are extremely poisonous!";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[0];
				imagetexture[2] = emotion[1];
			}
			else if (ID == 33) {
				dialogue = new string[3];
				dialogue[0] = "Oh this is the ice bee Faustine,";
				dialogue[1] = "She has been frozen" + "\n" + "in the ice for many years...,";
				dialogue[2] = "She is the real ice queen" + "\n" + "of bee banshee...";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[3];
				imagetexture[1] = emotion[1];
				imagetexture[2] = emotion[0];
			}
			else if (ID == 34) {
				dialogue = new string[3];
				dialogue[0] = "Yeak! " + "\n" + "The ugly ice spider!";
				dialogue[1] = "She is one of the" + "\n" + "most powerful spider banshee,";
				dialogue[2] = "Be very very careful!";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[3];
				imagetexture[2] = emotion[2];
			}
			else if (ID == 35) {
				dialogue = new string[2];
				dialogue[0] = "Echidna," + "\n" + "the high rank poison snake" + "\n" + "banshee!";
				dialogue[1] = "She can eat a big buffalo easily.";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[3];
			}
			else if (ID == 36) {
				dialogue = new string[3];
				dialogue[0] = "This is a dangerous fire bat!";
				dialogue[1] = "Constantia is her name, ";
				dialogue[2] = "Not much information about her," + "\n" + "Be careful.";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[1];
				imagetexture[2] = emotion[3];
			}
			else if (ID == 37) {
				dialogue = new string[2];
				dialogue[0] = "That is Minerva," + "\n" + "high ranking ice snake banshee,";
				dialogue[1] = "She wasn’t this big" + "\n" + "when I saw her last time... ";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[1];
				imagetexture[1] = emotion[3];
			}
			else if (ID == 38) {
				dialogue = new string[3];
				dialogue[0] = "Fire spider, Dorothea.";
				dialogue[1] = "She is another carnivour,";
				dialogue[2] = "I do not to wish be her dinner!";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[3];
				imagetexture[1] = emotion[1];
				imagetexture[2] = emotion[0];
			}
			else if (ID == 39) {
				dialogue = new string[3];
				dialogue[0] = "Poison high bat, Mysta";
				dialogue[1] = "She is a black magic lover,";
				dialogue[2] = "All her magics are poisonous," + "\n" + "be careful!";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[0];
				imagetexture[2] = emotion[1];
			}
			else if (ID == 40) {
				dialogue = new string[3];
				dialogue[0] = "Another good lady,";
				dialogue[1] = "The high rank" + "\n" + "poison bee banshee, Delphi.";
				dialogue[2] = "Let’s set her free!";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[1];
				imagetexture[2] = emotion[3];
			}
			else if (ID == 41) {
				dialogue = new string[3];
				dialogue[0] = "Cirrina, high rank" + "\n" + "fire scorpion banshee,";
				dialogue[1] = "she has been living" + "\n" + "around the volcano since" + "\n" + "she is born,";
				dialogue[2] = "we must fight her " + "\n" + "with ice banshee!";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[1];
				imagetexture[1] = emotion[0];
				imagetexture[2] = emotion[2];
			}
			else if (ID == 42) {
				dialogue = new string[3];
				dialogue[0] = "Aemilius," + "\n" + "high rank ice butterfly.";
				dialogue[1] = "One of the most" + "\n" + "beautiful banshees,";
				dialogue[2] = "but she is one of" + "\n" + "the most dangerous as well.";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[3];
				imagetexture[2] = emotion[2];
			}
			else if (ID == 43) {
				dialogue = new string[3];
				dialogue[0] = "Oh my god…" + "\n" + "she is one of the strongest…";
				dialogue[1] = "She is the legendary" + "\n" + "poison spider. Dioysia";
				dialogue[2] = "We have no idea" + "\n" + "how strong is she..." + "\n" + "Let’s hope for the best…";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[1];
				imagetexture[2] = emotion[2];
			}
			else if (ID == 44) {
				dialogue = new string[3];
				dialogue[0] = "Griselda," + "\n" + " the legendary ice snake";
				dialogue[1] = "She has been living" + "\n" + "in the frozen world for " + "\n" + "more than 1000 yrs.";
				dialogue[2] = "She is almost invincible." + "\n" + "I can’t believe " + "\n" + "the demon lord could control" + "\n" + "even she….";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[3];
				imagetexture[2] = emotion[0];
			}
			else if (ID == 45) {
				// Stage 45 has four lines. Among the later stages, the four-line sets are 45, 50,
				// 51, 52, 54, 55, 59 and 60.
				dialogue = new string[4];
				dialogue[0] = "Decima," + "\n" + "legendary ice scorpion,";
				dialogue[1] = "She is in the top of predators, ";
				dialogue[2] = "She can kill" + "\n" + "any dangerous monsters" + "\n" + "in a single hit.";
				dialogue[3] = "I have no confidence" + "\n" + "that we can survive this…";
				imagetexture = new Texture[4];
				imagetexture[0] = emotion[3];
				imagetexture[1] = emotion[0];
				imagetexture[2] = emotion[2];
				imagetexture[3] = emotion[1];
			}
			else if (ID == 46) {
				dialogue = new string[3];
				dialogue[0] = "Hecate," + "\n" + "a 900 years old legendary fire bat,";
				dialogue[1] = "No one has ever seen her.";
				dialogue[2] = "But she has been recorded" + "\n" + "in some ancient book.";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[3];
				imagetexture[1] = emotion[0];
				imagetexture[2] = emotion[2];
			}
			else if (ID == 47) {
				dialogue = new string[3];
				dialogue[0] = "Adrasteia," + "\n" + "legendary poison butterfly,";
				dialogue[1] = "There are rumors that,";
				dialogue[2] = "No living object" + "\n" + "can survive her first strike," + "\n" + "Let’s hope for the best…";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[1];
				imagetexture[1] = emotion[3];
				imagetexture[2] = emotion[2];
			}
			else if (ID == 48) {
				dialogue = new string[3];
				dialogue[0] = "Esperanza," + "\n" + "legendary fire bee,";
				dialogue[1] = "Born in the lava," + "\n" + "her body temperature can" + "\n" + "melt anything.";
				dialogue[2] = "No living thing can" + "\n" + "get close to her.";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[3];
				imagetexture[2] = emotion[1];
			}
			else if (ID == 49) {
				dialogue = new string[3];
				dialogue[0] = "Legendary poison snake," + "\n" + "Medusa";
				dialogue[1] = "Some people said," + "\n" + "she can kill her enemies " + "\n" + "by just looking at them.";
				dialogue[2] = "Do you believe that?";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[3];
				imagetexture[2] = emotion[0];
			}
			else if (ID == 50) {
				dialogue = new string[4];
				dialogue[0] = "Legendary fire spider," + "\n" + "Raisel";
				dialogue[1] = "She has been living" + "\n" + "longer than 1200 years,";
				dialogue[2] = "She is the first banshee" + "\n" + "that achieved the" + "\n" + "legendary ranking.";
				dialogue[3] = "I think she would be" + "\n" + "your toughest match so far.";
				imagetexture = new Texture[4];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[3];
				imagetexture[2] = emotion[0];
				imagetexture[3] = emotion[1];
			}
			else if (ID == 51) {
				dialogue = new string[4];
				dialogue[0] = "Drewna," + "\n" + "a 1500 years old legendary" + "\n" + "ice bee,";
				dialogue[1] = "She is a lonely creature;" + "\n" + "Because of her freezing power,";
				dialogue[2] = "no living object" + "\n" + "can get close to her,";
				dialogue[3] = "Not even her own kind,";
				imagetexture = new Texture[4];
				imagetexture[0] = emotion[1];
				imagetexture[1] = emotion[2];
				imagetexture[2] = emotion[0];
				imagetexture[3] = emotion[3];
			}
			else if (ID == 52) {
				dialogue = new string[4];
				dialogue[0] = "Legendary fire butterfly," + "\n" + "Latisha";
				dialogue[1] = "She is a natural born" + "\n" + "powerful creature,";
				dialogue[2] = "She was able to defeat" + "\n" + "high rank monster" + "\n" + "since 5 years old,";
				dialogue[3] = "and that was 15 centuries ago…";
				imagetexture = new Texture[4];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[0];
				imagetexture[2] = emotion[3];
				imagetexture[3] = emotion[1];
			}
			else if (ID == 53) {
				dialogue = new string[3];
				dialogue[0] = "Alexina, legendary poison scorpion" + "\n" + "No one knows how strong she is,";
				dialogue[1] = "She has never shown her" + "\n" + "true powers," + "\n" + "she doesn’t need to,";
				dialogue[2] = "Because any creature" + "\n" + "that gets close to her will be rotten immediately.";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[0];
				imagetexture[2] = emotion[1];
			}
			else if (ID == 54) {
				dialogue = new string[4];
				dialogue[0] = "Claribel, legendary ice bat";
				dialogue[1] = "She is one of" + "\n" + "the strongest banshees I know";
				dialogue[2] = "Even other banshee" + "\n" + "doesn’t like to be her opponents.";
				dialogue[3] = "She could be the" + "\n" + "toughest one so far…";
				imagetexture = new Texture[4];
				imagetexture[0] = emotion[3];
				imagetexture[1] = emotion[2];
				imagetexture[2] = emotion[1];
				imagetexture[3] = emotion[0];
			}
			else if (ID == 55) {
				dialogue = new string[4];
				dialogue[0] = "Latanya, ice butterfly";
				dialogue[1] = "If you ask me" + "\n" + "who is the most dangerous" + "\n" + "banshee,";
				dialogue[2] = "I would say this is the one….";
				dialogue[3] = "I don’t know why," + "\n" + "I just have this feeling…";
				imagetexture = new Texture[4];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[1];
				imagetexture[2] = emotion[0];
				imagetexture[3] = emotion[3];
			}
			else if (ID == 56) {
				dialogue = new string[3];
				dialogue[0] = "Phanessa," + "\n" + "legendary poison bat";
				dialogue[1] = "I don’t know" + "\n" + "anything about her….";
				dialogue[2] = "She is not supposed" + "\n" + "to exist in this world….";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[2];
				imagetexture[2] = emotion[1];
			}
			else if (ID == 57) {
				dialogue = new string[3];
				dialogue[0] = "Fire scorpion, Gaetana";
				dialogue[1] = "This is another banshee" + "\n" + "that’s not supposed to" + "\n" + "exist in this world….";
				dialogue[2] = "She is just too strong… ";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[1];
				imagetexture[2] = emotion[3];
			}
			else if (ID == 58) {
				dialogue = new string[3];
				dialogue[0] = "Ice spider, Alianora";
				dialogue[1] = "Another banshee that" + "\n" + "isn’t supposed to" + "\n" + "exist in this world….";
				dialogue[2] = "I think she can" + "\n" + "easily kill some other" + "\n" + "legendary banshee…. ";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[1];
				imagetexture[2] = emotion[0];
			}
			else if (ID == 59) {
				// Stage 59 has four lines, and portrait 3 appears twice, at the second and fourth
				// line.
				dialogue = new string[4];
				dialogue[0] = "Ursula, fire snake";
				dialogue[1] = "I don’t know anything" + "\n" + "about her.";
				dialogue[2] = "But I can feel that" + "\n" + "she must be the strongest" + "\n" + "banshee in our world…. ";
				dialogue[3] = "Yes…. the one at the top " + "\n" + "among all kinds of banshees…";
				imagetexture = new Texture[4];
				imagetexture[0] = emotion[1];
				imagetexture[1] = emotion[3];
				imagetexture[2] = emotion[2];
				imagetexture[3] = emotion[3];
			}
			else if (ID == 60) {
				// Stage 60 is the last pre-battle branch, with four lines using portraits 0 to 3
				// in order; any ID above 60 matches nothing in this chain.
				dialogue = new string[4];
				dialogue[0] = "The demon lord,";
				dialogue[1] = "He is from the" + "\n" + "darkest corner of hell,";
				dialogue[2] = "I know nothing about his power…";
				dialogue[3] = "Be very very careful." + "\n" + "You are our only hope" + "\n" + "to set this world free….";
				imagetexture = new Texture[4];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[1];
				imagetexture[2] = emotion[2];
				imagetexture[3] = emotion[3];
			}
		}
		// After-battle set. Like the pre-battle chain, it covers every ID from 1 to 60, some of
		// them through shared branches below.
		if (EndChat) {
			if (ID == 1) {
				// Stage 1 closes with three lines using portraits 0, 1 and 2.
				dialogue = new string[3];
				dialogue[0] = "Good job!";
				dialogue[1] = "Its’ not so difficult is it?";
				dialogue[2] = "Let’s move on!";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[1];
				imagetexture[2] = emotion[2];
			}
			else if (ID == 2) {
				dialogue = new string[3];
				dialogue[0] = "Congrats! ";
				dialogue[1] = "We earn some crystals" + "\n" + "every time you defeat" + "\n" + "an opponent.";
				dialogue[2] = "When we have enough crystals," + "\n" + "We can go recruit more banshees.";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[1];
				imagetexture[2] = emotion[3];
			}
			else if (ID == 3) {
				dialogue = new string[3];
				dialogue[0] = "Great!" + "\n" + "You have won our 3rd battle,";
				dialogue[1] = "Other then crystals," + "\n" + "We also gain “experience" + "\n" + "after each battle,";
				dialogue[2] = "This 'experience' would" + "\n" + "level up our banshee," + "\n" + "and make them stronger.";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[1];
				imagetexture[1] = emotion[0];
				imagetexture[2] = emotion[2];
			}
			else if (ID == 4) {
				// Stage 4 closes with two lines, portraits 2 then 1.
				dialogue = new string[2];
				dialogue[0] = "Good job!" + "\n" + "I think we’ve earned" + "\n" + "enough crystals.";
				dialogue[1] = "Let’s go recruit" + "\n" + "some new banshees?";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[1];
			}
			else if (ID == 5) {
				dialogue = new string[3];
				dialogue[0] = "Awesome!";
				dialogue[1] = "There are so many" + "\n" + "different types of banshees" + "\n" + "in this world,";
				dialogue[2] = "Try to collect" + "\n" + "as many as possible…";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[1];
				imagetexture[2] = emotion[3];
			}
			else if (ID == 6) {
				// Stage 6 has the longest after-battle set before stage 60: four lines that use
				// all four portraits once.
				dialogue = new string[4];
				dialogue[0] = "Unfortunately,Not all" + "\n" + "banshees can be recruited now,";
				dialogue[1] = "That’s because we haven’t " + "\n" + "defeat enough opponents,";
				dialogue[2] = "The more banshees" + "\n" + "we set them free,";
				dialogue[3] = "The more banshees" + "\n" + "will be available for us" + "\n" + "to recruit.";
				imagetexture = new Texture[4];
				imagetexture[0] = emotion[1];
				imagetexture[1] = emotion[2];
				imagetexture[2] = emotion[0];
				imagetexture[3] = emotion[3];
			}
			else if (ID == 7) {
				dialogue = new string[2];
				dialogue[0] = "I wish we can recruit" + "\n" + "higher level banshee into our team,";
				dialogue[1] = "But they are too expansive…";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[3];
			}
			else if (ID == 8) {
				dialogue = new string[3];
				dialogue[0] = "Some banshee’s have" + "\n" + "'Jinx' skill,";
				dialogue[1] = "Use that to make the enemy" + "\n" + "get 'bad luck' for One turn";
				dialogue[2] = "So the enemy can only" + "\n" + "roll dice with small number,";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[3];
				imagetexture[2] = emotion[1];
			}
			else if (ID == 9) {
				dialogue = new string[2];
				dialogue[0] = "We win again!";
				dialogue[1] = "I am so proud of you!";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[0];
			}
			else if (ID == 10) {
				dialogue = new string[2];
				dialogue[0] = "Looks like the number of" + "\n" + "banshees that are available" + "\n" + "for recruitment has increased, ";
				dialogue[1] = "Shall we go recruit" + "\n" + "a few of them?";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[1];
				imagetexture[1] = emotion[3];
			}
			else if (ID == 11) {
				dialogue = new string[3];
				dialogue[0] = "I heard someone got a" + "\n" + "triple dice before,";
				dialogue[1] = "It must be very powerful..." + "\n" + "do you think you can" + "\n" + "have once at least?";
				dialogue[2] = "I can't wait to see it!";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[3];
				imagetexture[2] = emotion[0];
			}
			else if (ID == 12) {
				dialogue = new string[2];
				dialogue[0] = "Oh…";
				dialogue[1] = "Guess it’s not that easy anyway…";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[3];
				imagetexture[1] = emotion[1];
			}
			else if (ID == 13) {
				dialogue = new string[2];
				dialogue[0] = "Yeah we are lucky!";
				dialogue[1] = "This battle is not" + "\n" + "as tough as I thought.";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[2];
			}
			else if (ID == 14) {
				dialogue = new string[2];
				dialogue[0] = "Wow! ";
				dialogue[1] = "It’s freezing in here," + "\n" + "isn't it?";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[1];
			}
			else if (ID == 15 || ID == 19 || ID == 21 || ID == 23 || ID == 28 || ID == 31 || ID == 39) {
				dialogue = new string[2];
				dialogue[0] = "Good job," + "\n" + "we have set her free" + "\n" + "from the demon lord.";
				dialogue[1] = "Lets go on to free more banshees.";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[1];
				imagetexture[1] = emotion[3];
			}
			else if (ID == 16) {
				dialogue = new string[2];
				dialogue[0] = "You win again!";
				dialogue[1] = "Let's move on....";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[2];
			}
			else if (ID == 17 || ID == 32) {
				dialogue = new string[2];
				dialogue[0] = "Amazing,";
				dialogue[1] = "You really are a good fighter...";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[3];
				imagetexture[1] = emotion[2];
			}
			else if (ID == 18) {
				dialogue = new string[2];
				dialogue[0] = "Phew!";
				dialogue[1] = "So lucky we don't have" + "\n" + "to be her dinner.";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[1];
			}
			else if (ID == 20) {
				dialogue = new string[2];
				dialogue[0] = "There are more banshee" + "\n" + "available for recruitment now,";
				dialogue[1] = "I can't wait to see them," + "\n" + "let's go!";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[3];
			}
			else if (ID == 22) {
				dialogue = new string[2];
				dialogue[0] = "Not an easy fight,";
				dialogue[1] = "but you did well.";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[1];
				imagetexture[1] = emotion[0];
			}
			else if (ID == 24) {
				dialogue = new string[2];
				dialogue[0] = "Awesome,";
				dialogue[1] = "You win again!";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[1];
			}
			else if (ID == 25) {
				dialogue = new string[2];
				dialogue[0] = "I can't believe it..." + "\n" + "we defeated the" + "\n" + "high rank banshee.";
				dialogue[1] = "I must be dreaming...";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[3];
			}
			else if (ID == 26) {
				dialogue = new string[2];
				dialogue[0] = "You are awesome,";
				dialogue[1] = "It seems like you can handle" + "\n" + "all type of banshee easily.";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[0];
			}
			else if (ID == 27) {
				dialogue = new string[2];
				dialogue[0] = "You are an incredible master.";
				dialogue[1] = "Seems like you have no problem" + "\n" + "at all handling high rank enemies.";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[3];
				imagetexture[1] = emotion[2];
			}
			else if (ID == 29) {
				dialogue = new string[2];
				dialogue[0] = "Good job, Master.";
				dialogue[1] = "Lets go on...";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[1];
				imagetexture[1] = emotion[0];
			}
			else if (ID == 30) {
				dialogue = new string[3];
				dialogue[0] = "Good job!";
				dialogue[1] = "More banshee are available" + "\n" + "for recruit now,";
				dialogue[2] = "Let's recruit some stronger " + "\n" + "banshees...";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[1];
				imagetexture[1] = emotion[3];
				imagetexture[2] = emotion[0];
			}
			else if (ID == 33) {
				dialogue = new string[2];
				dialogue[0] = "Congrats!";
				dialogue[1] = "I did not expect you to" + "\n" + "defeat her this easily....";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[3];
				imagetexture[1] = emotion[1];
			}
			else if (ID == 34) {
				dialogue = new string[2];
				dialogue[0] = "Excellent!";
				dialogue[1] = "We must go on!";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[1];
			}
			else if (ID == 35) {
				dialogue = new string[2];
				dialogue[0] = "Good job!";
				dialogue[1] = "Lets hire more banshees.";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[1];
			}
			else if (ID == 36) {
				dialogue = new string[2];
				// Stage 36 keeps its own branch. Its second line matches the shared seven-stage
				// set above, but its first line opens differently and its second portrait is 0
				// instead of 3.
				dialogue[0] = "Awesome," + "\n" + "we have set her free" + "\n" + "from the demon lord.";
				dialogue[1] = "Lets go on to free more banshees.";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[1];
				imagetexture[1] = emotion[0];
			}
			else if (ID == 37) {
				dialogue = new string[2];
				dialogue[0] = "Great! ";
				dialogue[1] = "You win again!";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[3];
			}
			else if (ID == 38) {
				dialogue = new string[2];
				dialogue[0] = "You’re awesome!";
				dialogue[1] = "Lets get more banshees" + "\n" + "to help us!";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[3];
			}
			else if (ID == 40) {
				dialogue = new string[3];
				dialogue[0] = "We have freed so many banshees,";
				dialogue[1] = "By now there are more banshees" + "\n" + "available to be recruited,";
				dialogue[2] = "Let’s have a look master!";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[1];
				imagetexture[1] = emotion[2];
				imagetexture[2] = emotion[0];
			}
			else if (ID == 41) {
				dialogue = new string[2];
				dialogue[0] = "Awesome!";
				dialogue[1] = "Lets go to next level!";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[2];
			}
			else if (ID == 42) {
				dialogue = new string[2];
				dialogue[0] = "Great job, master!" + "\n" + "You’re awesome,";
				dialogue[1] = "But the next battle won't be easy.";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[1];
				imagetexture[1] = emotion[0];
			}
			else if (ID == 43) {
				dialogue = new string[3];
				dialogue[0] = "Oh my god...";
				dialogue[1] = "Legendary banshee has " + "\n" + "never been defeated before...";
				dialogue[2] = "You have achieved the impossible!";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[2];
				imagetexture[2] = emotion[1];
			}
			else if (ID == 44) {
				dialogue = new string[2];
				dialogue[0] = "Oh my god!" + "\n" + "You’ve defeated a legendary" + "\n" + "banshee again!";
				dialogue[1] = "I can’t believe it!";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[0];
			}
			else if (ID == 45) {
				dialogue = new string[2];
				dialogue[0] = "You win again!" + "\n" + "You’re awesome,";
				dialogue[1] = "I think you stand a chance" + "\n" + "to defeat the demon lord!";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[1];
				imagetexture[1] = emotion[3];
			}
			else if (ID == 46) {
				dialogue = new string[2];
				dialogue[0] = "Ha ha!" + "\n" + "You defeated the legendary again,";
				dialogue[1] = "I don’t know what to say…" + "\n" + "I am so proud of you!";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[1];
			}
			else if (ID == 47) {
				dialogue = new string[3];
				dialogue[0] = "You win again!";
				dialogue[1] = "The more legendary banshee" + "\n" + "we set free,";
				dialogue[2] = "The more legendary banshee" + "\n" + "we can recruit into our team!";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[3];
				imagetexture[1] = emotion[2];
				imagetexture[2] = emotion[1];
			}
			else if (ID == 48) {
				dialogue = new string[2];
				dialogue[0] = "You defeated" + "\n" + "the 6th legendary banshee….";
				dialogue[1] = "No one have go this far" + "\n" + "in history…";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[3];
			}
			else if (ID == 49) {
				dialogue = new string[2];
				dialogue[0] = "You defeated" + "\n" + "the 7th legendary banshee….";
				dialogue[1] = "Are you really human?";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[1];
				imagetexture[1] = emotion[3];
			}
			else if (ID == 50) {
				dialogue = new string[2];
				dialogue[0] = "Good news!" + "\n" + "More banshees are available" + "\n" + "for recruiting,";
				dialogue[1] = "Let’s check it out master!";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[0];
			}
			else if (ID == 51) {
				dialogue = new string[2];
				dialogue[0] = "You’re fantastic!";
				dialogue[1] = "Let’s go free more" + "\n" + "legendary banshee!";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[1];
				imagetexture[1] = emotion[2];
			}
			else if (ID == 52) {
				dialogue = new string[2];
				dialogue[0] = "You are on your way" + "\n" + "to defeat the demon lord,";
				dialogue[1] = "And there is no one" + "\n" + "can stop you!";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[3];
			}
			else if (ID == 53) {
				dialogue = new string[2];
				dialogue[0] = "Don’t you think we should go" + "\n" + "and recruit more" + "\n" + "legendary banshee?";
				dialogue[1] = "Let’s go!";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[1];
			}
			else if (ID == 54) {
				dialogue = new string[2];
				dialogue[0] = "Great!";
				dialogue[1] = "We are getting closer" + "\n" + "to the demon lord!";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[1];
			}
			else if (ID == 55) {
				dialogue = new string[2];
				dialogue[0] = "You are incredible!";
				dialogue[1] = "No, I think you are" + "\n" + "already a legend….";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[1];
			}
			else if (ID == 56) {
				dialogue = new string[2];
				dialogue[0] = "I can feel that,";
				dialogue[1] = "The demon lord is not far away" + "\n" + "from us….";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[3];
				imagetexture[1] = emotion[0];
			}
			else if (ID == 57) {
				// Stage 57 closes with a single line, so the first accepted tap after it appears
				// ends the conversation.
				dialogue = new string[1];
				dialogue[0] = "Let’s go on…";
				imagetexture = new Texture[1];
				imagetexture[0] = emotion[1];
			}
			else if (ID == 58) {
				dialogue = new string[2];
				dialogue[0] = "You keep making the" + "\n" + "impossible possible,";
				dialogue[1] = "Thank you so much…";
				imagetexture = new Texture[2];
				imagetexture[0] = emotion[2];
				imagetexture[1] = emotion[1];
			}
			else if (ID == 59) {
				// Stage 59 closes with three lines using portraits 0, 1 and 3.
				dialogue = new string[3];
				dialogue[0] = "It’s almost the end...";
				dialogue[1] = "We will face the demon lord" + "\n" + "in the next level…";
				dialogue[2] = "We need to go with" + "\n" + "the best banshee we have…";
				imagetexture = new Texture[3];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[1];
				imagetexture[2] = emotion[3];
			}
			else if (ID == 60) {
				// Stage 60 closes with the longest after-battle set, five lines, and reuses
				// portrait 1 at the second and fifth line.
				dialogue = new string[5];
				dialogue[0] = "You have defeat the demon lord,";
				dialogue[1] = "You’ve set all the banshees" + "\n" + "free from his dark magic…";
				dialogue[2] = "You have saved our world." + "\n" + "We would like you to be our king.";
				dialogue[3] = "Yes, the first ever human king" + "\n" + "to rule the banshee world.";
				dialogue[4] = "It will be paradise," + "\n" + "all over again.";
				imagetexture = new Texture[5];
				imagetexture[0] = emotion[0];
				imagetexture[1] = emotion[1];
				imagetexture[2] = emotion[3];
				imagetexture[3] = emotion[2];
				imagetexture[4] = emotion[1];
			}
		}
		// Shows the first line straight away. This call lowers lockdelay 0.25 seconds later, which
		// is the earliest moment a tap is accepted. For a four-line set, clickcount goes to 1
		// here, taps take it to 2, 3 and 4, and a fifth accepted tap ends the conversation.
		StartCoroutine(SendInfo());
	}

	public virtual void Update () {
		// Polled every frame, but it acts only while this object's GUITexture is enabled, so
		// disabling the box also stops touch input.
		if (guiTexture.enabled && Input.touchCount > 0) {
			int i = 0;
			// Scans every touch this frame, but only a touch in its Began phase counts, so holding
			// a finger down does not repeat the advance.
			for (; i < Input.touchCount; i++) {
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Began) {
					// HitTest checks the touch's screen position against this GUITexture's screen
					// rectangle, so taps outside the dialogue box are ignored.
					if (guiTexture.HitTest(touch.position)) {
						// Two touches that begin in the same frame cannot both advance.
						// StartCoroutine runs SendInfo up to its first yield at once, which sets
						// lockdelay before the loop checks the next touch.
						if (!lockdelay) {
							StartCoroutine(SendInfo());
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Unity calls this when the mouse is pressed over this object's collider or GUI element. It
	/// shares the lockdelay gate with the touch path in Update.
	/// </summary>
	public virtual void OnMouseDown () {
		if (!lockdelay) {
			StartCoroutine(SendInfo());
		}
	}

	/// <summary>
	/// Advances the conversation by one line, or ends it once all lines have been shown. Callers
	/// start it as a coroutine, and each started call runs up to its first yield immediately.
	/// </summary>
	public virtual IEnumerator SendInfo () {
		// While clickcount is below the line count, another line is shown; once they are equal,
		// control falls through to the ending path below.
		if (clickcount != dialogue.Length) {
			// Incremented before indexing, so after showing the line at zero-based index k,
			// clickcount equals k + 1.
			clickcount++;
			// Raised before the display is updated, so a second tap handled in the same frame is
			// refused.
			lockdelay = true;
			// textasset and imageasset must carry GUIText and GUITexture components; the portrait
			// comes from the same index as the text.
			textasset.guiText.text = dialogue[clickcount - 1];
			imageasset.guiTexture.texture = imagetexture[clickcount - 1];
			// Quarter-second debounce: taps that arrive during it are dropped, not queued.
			yield return new WaitForSeconds(0.25f);
			lockdelay = false;
			Debug.Log("ButtonPressed");
			// Returns here so that the ending code below runs only when no lines remain.
			yield break;
		}
		// The ending path. lockdelay stays set from here on, so later taps cannot run it again.
		lockdelay = true;
		// Pre-battle ending: after a 0.1 second pause, this starts the OpenDoor coroutine of the
		// TransAsset on ChaCards.
		if (!EndChat) {
			// Only this path waits, so on a pre-battle ending the CloseDoor call below comes 0.1
			// seconds later than on an after-battle ending.
			yield return new WaitForSeconds(0.1f);
			transasset = GameObject.Find("ChaCards").GetComponent("TransAsset") as TransAsset;
			// The coroutine is started on this component, so Unity stops it if this object is
			// deactivated or destroyed.
			StartCoroutine(transasset.OpenDoor());
		}
		// After-battle ending. EndChat is not changed above, so only one of the two ending blocks
		// runs.
		if (EndChat) {
			transasset3 = GameObject.Find("PopUpVictory").GetComponent("TransAsset") as TransAsset;
			StartCoroutine(transasset3.OpenDoor());
			// Repeats the tag search each time. The loop reads the first three entries of the
			// returned array, so at least three objects tagged CardPotrait must exist, each with a
			// CountingExp component.
			CardPotrait = GameObject.FindGameObjectsWithTag("CardPotrait");
			for (int i = 0; i < 3; i++) {
				countingexp = CardPotrait[i].GetComponent("CountingExp") as CountingExp;
				// Called in array order right after the victory popup's OpenDoor coroutine starts,
				// not after that coroutine finishes.
				countingexp.GetInfo();
			}
		}
		// Both endings reach this point: parentasset's TransAsset closes the dialogue after the
		// next screen's OpenDoor has been started.
		transasset2 = parentasset.GetComponent("TransAsset") as TransAsset;
		// Called directly rather than through StartCoroutine, so its work runs before this
		// coroutine finishes.
		transasset2.CloseDoor();
		Debug.Log("Conversation end");
		yield break;
	}

	public virtual void Main () {
	}
}
