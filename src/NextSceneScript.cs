/*
 * Counts taps on this object's enabled GUITexture: each touch that ends inside it increments
 * addnumber and logs the touch. movepos is static, so all instances share it, and each instance
 * resets it to zero at Start.
 */
using System;
using UnityEngine;

public class NextSceneScript : MonoBehaviour
{
	[NonSerialized]
	static  public int movepos;
	public int addnumber;
	
	public Texture[] activatebutton;
	public AudioClip pushsound;
	
	public void  Start (){
		movepos = 0;
	}
	 
	 
	 
	public void Update (){
         if(guiTexture.enabled == true && Input.touchCount > 0){
         for (int i=0; i<Input.touchCount; i++) {
			Touch t = Input.GetTouch(i);
               if (t.phase == TouchPhase.Ended
               && guiTexture.HitTest(t.position)){
        	TransitionScene();
        	}
		}
        }
	 }
	
	
	
	public void  TransitionScene (){
		addnumber++;
		Debug.Log("touched");
	}
	
	
	public void  Main (){}
}
