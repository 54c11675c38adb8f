/*
 * Slides a door along its local x and/or y axis between CloseLocation and OpenLocation. CloseDoor
 * and OpenDoor pick the direction and set Active. Update then steps the position by a fixed amount
 * per frame, not scaled by frame time, and clears Active on reaching the target. A timer set by
 * ResetTime can trigger one automatic open. In menu mode the door closes after 3 s and then
 * deactivates itself.
 */
using System;
using System.Collections;
using UnityEngine;

	[Serializable]
public class TransAsset : MonoBehaviour
{


void OnGUI()
{
	// The debug buttons are drawn only while testing is set.
	if (testing)
	{
	if(GUI.Button(new Rect(20,40,80,20), "CheckStat"))
	{
		StartCoroutine(OpenDoor());
	}	

	if(GUI.Button(new Rect(20,200,80,20), "BackToPos"))
	{
		BackToStartPos();
	}
	}
}

	public float OpenLocation = 0.01f;
	public float CloseLocation = 0.01f;
     	public float DoorOpenSpeed = 0.03f;
	public float DoorCloseSpeed = 0.05f;
	/// <summary>
	/// Update's clamping branches handle only 1 and -1.
	/// </summary>
	public int Direction = 1;
	private bool DoorOpen = true;
	private bool DoorClose = true;
	public bool Active;
	public float doorInterval = 5.0f;
     	private float startTime;
	public AudioClip dooropensound;
	public AudioClip doorclosesound;
	private bool bOnetime  = true;
	public bool EnableButtonMode;
	public bool EnableMenuCloseDoor;
	public bool xdirection = true;
	public bool ydirection;

	public bool testing;
	public int OpenDoorDelay;
	public bool mute = true;

     IEnumerator Start()
     {
         ResetTime();
		if(EnableMenuCloseDoor)
		{
		// Menu mode: close at 3 s, then disable the object 1 s later, long enough for Update to
		// finish the slide.
		yield return new WaitForSeconds(3);
		CloseDoor();
		yield return new WaitForSeconds(1);
		gameObject.SetActive(false);
		}
     }

     public void ResetTime()
     {
         startTime = doorInterval + Time.time;
     }

     public bool IsTimeUp()
     {
         // With doorInterval 5 and ResetTime called at 2 s, startTime is 7, so this returns true
         // from just after 7 s.
         return startTime - Time.time < 0 ? true : false;
     }

public void BackToStartPos () 
{
// The door is moved to CloseLocation on its moving axis, in local space as Update clamps it.
				Vector3 position = gameObject.transform.localPosition;
				if(xdirection)
				position.x = CloseLocation;
				if(ydirection)
				position.y = CloseLocation;
				gameObject.transform.localPosition = position;
	Active = false;
}


public void CloseDoor () 
{
// Setting both flags opposite ensures only one of Update's open or close branches runs.
Active = true;
DoorClose = true;
DoorOpen = false;
	if(mute == false)
     AudioSource.PlayClipAtPoint(doorclosesound, transform.position);
}

public IEnumerator OpenDoor () 
{
	// The delay is whole seconds, since OpenDoorDelay is an int.
	yield return new WaitForSeconds(OpenDoorDelay);
Active = true;
DoorClose = false;
DoorOpen = true;
	if(mute == false)
     AudioSource.PlayClipAtPoint(dooropensound, transform.position);
}
void Update()
    {
         // DoorOpen starts true, so the timed open fires only if CloseDoor has not run first.
         // Nothing in this class resets bOnetime, so it fires at most once.
         if (IsTimeUp() && DoorOpen && bOnetime )
         {
         	bOnetime = false;
         	if( EnableButtonMode)
StartCoroutine(OpenDoor());
         }
    
     Vector3 pos = new Vector3 (0,0,0);
     
     if(xdirection && Active)
     {
     if(DoorOpen)
     {
       pos = transform.gameObject.transform.localPosition;
       // Example: Direction 1, DoorOpenSpeed 0.03, x at 0 and OpenLocation 0.01. The first step
       // reaches 0.03, is clamped to 0.01, and Active goes false.
       pos.x += DoorOpenSpeed*Direction;
       if((Direction ==1)&& pos.x > OpenLocation)
           {
                 pos.x = OpenLocation;
               Active = false;
               }
       else if((Direction == -1)&& pos.x < OpenLocation)
           {
                 pos.x = OpenLocation;
               Active = false;
               }
       transform.gameObject.transform.localPosition = pos;
     }

       if(DoorClose)
       {
       pos = transform.gameObject.transform.localPosition;
       // Closing subtracts speed times Direction, so with Direction -1 the door moves toward
       // larger x.
       pos.x -= DoorCloseSpeed*Direction;
       if((Direction ==1)&& pos.x < CloseLocation)
           {
                 pos.x = CloseLocation;
               Active = false;
               }
       else if((Direction == -1)&& pos.x > CloseLocation)
           {
                 pos.x = CloseLocation;
               Active = false;
               }
       transform.gameObject.transform.localPosition = pos;
     }
}

     // When both axes are enabled and the x block reaches its target, Active is already false, so
     // the y block skips that frame.
     if(ydirection && Active)
     {
     if(DoorOpen)
     {
       pos = transform.gameObject.transform.localPosition;
       pos.y = pos.y + DoorOpenSpeed*Direction;
       if((Direction ==1)&& pos.y > OpenLocation)
           {
                 pos.y = OpenLocation;
               Active = false;
               }
       else if((Direction == -1)&& pos.y < OpenLocation)
           {
                 pos.y = OpenLocation;
               Active = false;
               }
       transform.gameObject.transform.localPosition = pos;
     }

       if(DoorClose)
       {
       pos = transform.gameObject.transform.localPosition;
       pos.y = pos.y - DoorCloseSpeed*Direction;
       if((Direction ==1)&& pos.y < CloseLocation)
           {
                 pos.y = CloseLocation;
               Active = false;
               }
       else if((Direction == -1)&& pos.y > CloseLocation)
           {
                 pos.y = CloseLocation;
               Active = false;
               }
       transform.gameObject.transform.localPosition = pos;
     }
}


}
}
