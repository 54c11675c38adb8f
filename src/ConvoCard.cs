/*
 * Runs a short character conversation for the current stage. Start reads the stage number from the
 * "Enemy" object and, based on that number and on EndChat (pre-battle or end-of-battle chat),
 * fills dialogue and imagetexture. Every tap or click then calls SendInfo, which shows the next
 * line with its portrait. The tap after the last line closes the parent panel and opens either the
 * "ChaCards" door or the victory popup. lockdelay is the gate shared by the input handlers and
 * SendInfo.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class ConvoCard : MonoBehaviour {
	private TransAsset transasset;
	private TransAsset transasset2;
	private TransAsset transasset3;
	private enemyAttack enemyattack;
	private CountingExp countingexp;
	public int clickcount;
	public int ID;
	public GameObject parentasset;
	public bool lockdelay;
	public String[] dialogue ;
	public Texture[] imagetexture ;
	public Texture[] emotion;
	public GameObject imageasset;
	public GameObject textasset;
	public bool EndChat;
	public GameObject[] CardPotrait;
	
	public ConvoCard() {
		ID = 1;
	}
	
	// Use this for initialization
	public virtual IEnumerator  Start () {
		enemyattack = (GameObject.Find("Enemy").GetComponent("enemyAttack") as enemyAttack);
		// This stage number replaces the constructor's default of 1, which only holds until Start
		// runs.
		ID = enemyattack.StageNumber;
		// The short wait before filling the dialogue lets other objects finish their own Start
		// before the first line is shown; taps wait until then.
		lockdelay = true;
		yield return new WaitForSeconds(0.1f);
		///////survival tutorial
		if (!EndChat){
			if (ID == 1){
				dialogue = new String [] {"Hi I am Shila, 你想怎样？ "};
				// imagetexture must be as long as dialogue, because SendInfo indexes both with the
				// same counter, and emotion must hold as many textures as the highest index used
				// (three for stage 2).
				imagetexture = new Texture [] {emotion[0]};
			}
			else if (ID == 2){
				dialogue = new String [] {"Hi,did you realize?", "There are fire, ice and poison....\n"
					+ "three different elements of banshees? ", "They are easy to differentiate by \n"
					+ "their colors.", "FIRE is red, ICE is blue and \n" + "POISON is green."};
				imagetexture = new Texture [] {emotion[0],emotion[1],emotion[2],emotion[1]};
			}
			////First battle enemy
			else if (ID == 3 || ID == 7 || ID == 11 || ID == 15 || ID == 19 || ID == 23 || ID == 27 || ID == 31 || 
				ID == 35 || ID == 39 || ID == 43 || ID == 47 || ID == 51 || ID == 55) {
				dialogue = new String [] {"Let's get her!", "We can do it!"};
				imagetexture = new Texture [] {emotion[0],emotion[1]};
			}
			////Second battle enemy
			else if (ID == 4 || ID == 8 || ID == 12 || ID == 16 || ID == 20 || ID == 24 || ID == 28 || ID == 32 || 
				ID == 36 || ID == 40 || ID == 44 || ID == 48 || ID == 52 || ID == 56) {
				dialogue = new String [] {"Prepare for battle.", "Go! Go! Go!"};
				imagetexture = new Texture [] {emotion[0],emotion[1]};
			}
			/////third battle enemy
			else if (ID == 5 || ID == 9 || ID == 13 || ID == 17 || ID == 21 || ID == 25 || ID == 29 || ID == 33 || 
				ID == 37 || ID == 41 || ID == 45 || ID == 49 || ID == 53 || ID == 57) {
				dialogue = new String [] {"Come on!", "Let's win this!"};
				imagetexture = new Texture [] {emotion[0],emotion[1]};
			}
			////Boss
			else if (ID == 58) {
				dialogue = new String [] {"This opponent looks strong.", "Please be careful."};
				imagetexture = new Texture [] {emotion[0],emotion[1]};
			}
			else if (ID == 59) {
				dialogue = new String [] {"She is one of the toughest.", "This will be a hard battle."};
				imagetexture = new Texture [] {emotion[0],emotion[1]};
			}
			else if (ID == 60) {
				dialogue = new String [] {"Do not underestimate her.", "She is the strongest among all!"};
				imagetexture = new Texture [] {emotion[0],emotion[1]};
			}
		}
		if (EndChat){
			//////survival tutorial
			if (ID == 1) {
				dialogue = new String [] {"Congratulation! You did it!", "I'll reward you with some of \n" 
					+ "the crystals i found.", "Let’s move on!"};
				imagetexture = new Texture [] {emotion[0],emotion[1],emotion[2]};
			}
			else if (ID == 2) {
				dialogue = new String [] {"Congrats! ", "We earn some crystals every time you defeat an opponent."};
				imagetexture = new Texture [] {emotion[0],emotion[1]};
			}
			////First battle enemy
			else if (ID == 3 || ID == 7 || ID == 11 || ID == 15 || ID == 19 || ID == 23 || ID == 27 || ID == 31 || 
				ID == 35 || ID == 39 || ID == 43 || ID == 47 || ID == 51 || ID == 55) {
				dialogue = new String [] {"Let's get her!", "We can do it!"};
				imagetexture = new Texture [] {emotion[0],emotion[1]};
			}
			////Second battle enemy
			else if (ID == 4 || ID == 8 || ID == 12 || ID == 16 || ID == 20 || ID == 24 || ID == 28 || ID == 32 || 
				ID == 36 || ID == 40 || ID == 44 || ID == 48 || ID == 52 || ID == 56) {
				dialogue = new String [] {"Prepare for battle.", "Go! Go! Go!"};
				imagetexture = new Texture [] {emotion[0],emotion[1]};
			}
			/////third battle enemy
			else if (ID == 5 || ID == 9 || ID == 13 || ID == 17 || ID == 21 || ID == 25 || ID == 29 || ID == 33 || 
				ID == 37 || ID == 41 || ID == 45 || ID == 49 || ID == 53 || ID == 57) {
				dialogue = new String [] {"Come on!", "Let's win this!"};
				imagetexture = new Texture [] {emotion[0],emotion[1]};
			}
			////Boss
			else if (ID == 58) {
				dialogue = new String [] {"This opponent looks strong.", "Please be careful."};
				imagetexture = new Texture [] {emotion[0],emotion[1]};
			}
			else if (ID == 59) {
				dialogue = new String [] {"She is one of the toughest.", "This will be a hard battle."};
				imagetexture = new Texture [] {emotion[0],emotion[1]};
			}
			else if (ID == 60) {
				dialogue = new String [] {"Do not underestimate her.", "She is the strongest among all!"};
				imagetexture = new Texture [] {emotion[0],emotion[1]};
			}
		}
		// Calling SendInfo right away shows the first line: clickcount goes from 0 to 1 and shows
		// dialogue[0], and the same call clears lockdelay 0.25 seconds later so taps are accepted.
		StartCoroutine(SendInfo());
	}
	
	// Update is called once per frame
	public virtual void  Update () {
		// StartCoroutine runs SendInfo up to its first yield at once, so lockdelay is set before
		// the next touch in this loop is checked, and a second touch in the same frame is ignored.
		if (guiTexture.enabled && Input.touchCount > 0) {
			var i= 0;
			while (i < Input.touchCount) {
				var aTouch = Input.GetTouch(i);
				if (aTouch.phase == TouchPhase.Began && guiTexture.HitTest(aTouch.position) && !lockdelay){
					StartCoroutine (SendInfo());
				}
				i++;
			}
		}
	}
	
	/// <summary>
	/// Mouse input follows the same lockdelay gate as touches.
	/// </summary>
	public virtual void  OnMouseDown (){
		if (!lockdelay) {
			StartCoroutine (SendInfo());
		}
}
	
	public virtual IEnumerator SendInfo ()
	{
		// Once every line has been shown, the next tap ends the chat instead of advancing, and
		// lockdelay stays set so later taps cannot end it again.
		if (clickcount == dialogue.Length) {
			lockdelay = true;
			if (!EndChat) {
				// Before a battle, a short wait precedes opening the door on the "ChaCards"
				// object.
				yield return new WaitForSeconds(0.1f);
				transasset = (GameObject.Find("ChaCards").GetComponent("TransAsset") as TransAsset);
				StartCoroutine(transasset.OpenDoor());
			}
		} else {
			// With two lines, the first tap shows dialogue[0] and the second shows dialogue[1];
			// the third finds clickcount equal to 2 and ends the chat.
			clickcount = clickcount + 1;
			lockdelay = true;
			textasset.guiText.text = dialogue[clickcount - 1];
			imageasset.guiTexture.texture = imagetexture[clickcount - 1];
			// Input stays locked for 0.25 seconds after each line, so rapid taps cannot skip
			// lines.
			yield return new WaitForSeconds(0.25f);
			lockdelay = false;
			print("ButtonPressed");
			// Leaving here keeps the closing steps below from running while lines remain.
			yield break;
		}
		if (EndChat){
			transasset3 = (GameObject.Find("PopUpVictory").GetComponent("TransAsset") as TransAsset);
			StartCoroutine(transasset3.OpenDoor());
			// After a battle, the first three objects tagged CardPotrait each refresh their
			// experience display, so at least three must exist.
			CardPotrait = GameObject.FindGameObjectsWithTag("CardPotrait");
			for( var i = 0 ; i < 3 ; i++){
				countingexp = (CardPotrait[i].GetComponent("CountingExp") as CountingExp);
				countingexp.GetInfo();
			}
		}
		// Both kinds of chat end by closing the parent panel.
		transasset2 = (parentasset.GetComponent("TransAsset") as TransAsset);
		transasset2.CloseDoor();
		print("Conversation end");
	}
}
