/*
 * Slides the object along local x, y or both, between an open position and a closed position.
 * CloseDoor and OpenDoor are called by other scripts, for example the popup button. Each sets the
 * direction of travel, marks the door Active and plays a sound unless muted. Update then moves the
 * door a fixed step each frame until it passes the target, clamps it there and clears Active. With
 * EnableButtonMode set, the door also opens once by itself doorInterval seconds after Start.
 */
using System;
using UnityEngine;

[Serializable]
public class TransDoorScript : MonoBehaviour
{
    public TransDoorScript()
    {
        // With both targets left at the default 0.01, the door comes to rest at the same place
        // whether it is opening or closing.
        this.OpenLocation = 0.01F;
        this.CloseLocation = 0.01F;
        this.DoorOpenSpeed = 0.03F;
        this.DoorCloseSpeed = 0.05F;
        this.Direction = 1;
        // Both movement flags start true, but Active starts false, so nothing moves until OpenDoor
        // or CloseDoor is called.
        this.DoorOpen = true;
        this.DoorClose = true;
        this.doorInterval = 5F;
        this.bOnetime = true;
        this.xdirection = true;
    }
    
    public virtual void Start()
    {
        this.ResetTime();
    }
    
    public virtual void ResetTime()
    {
        // startTime is an absolute deadline. With doorInterval 5 and Start running at time 2,
        // IsTimeUp turns true once Time.time passes 7.
        this.startTime = this.doorInterval + Time.time;
    }
    
    public virtual bool IsTimeUp()
    {
        return this.startTime - Time.time < 0;
    }
    
    public virtual void CloseDoor()
    {
        this.Active = true;
        this.DoorClose = true;
        this.DoorOpen = false;
        if (!this.mutesound)
            AudioSource.PlayClipAtPoint(this.doorclosesound, this.transform.position);
    }
    
    public virtual void OpenDoor()
    {
        this.Active = true;
        this.DoorClose = false;
        this.DoorOpen = true;
        if (!this.mutesound)
            AudioSource.PlayClipAtPoint(this.dooropensound, this.transform.position);
    }
    
    public virtual void Update()
    {
        // This fires only once. DoorOpen is still true from the constructor unless CloseDoor has
        // run, so calling CloseDoor before the deadline cancels the automatic opening. bOnetime is
        // cleared even when EnableButtonMode is off.
        if (this.IsTimeUp() && this.DoorOpen && this.bOnetime)
        {
            this.bOnetime = false;
            if (this.EnableButtonMode)
                this.OpenDoor();
        }
        // If both axis flags are set, both axes move. The x pass can clear Active first, and then
        // y does not move in that frame.
        var newPosition = new Vector3(0, 0, 0);
        if (this.xdirection && this.Active)
        {
        //x
            if (this.DoorOpen)
            {
                newPosition = this.gameObject.transform.localPosition;
                // Direction 1 opens toward larger values and -1 toward smaller ones. The step is
                // per frame and is not scaled by deltaTime. For example, opening from x 0 with a
                // step of 0.03 toward 0.01 overshoots to 0.03, which is clamped to 0.01.
                newPosition.x = newPosition.x + this.DoorOpenSpeed * this.Direction;
                if (this.Direction == 1 && newPosition.x > this.OpenLocation)
                {
                    newPosition.x = this.OpenLocation;
                    this.Active = false;
                }
                else
                {
                    if (this.Direction == -1 && newPosition.x < this.OpenLocation)
                    {
                        newPosition.x = this.OpenLocation;
                        this.Active = false;
                    }
                }
                this.gameObject.transform.localPosition = newPosition;
            }
            //x
            if (this.DoorClose)
            {
                newPosition = this.gameObject.transform.localPosition;
                // Closing moves against Direction. Only Direction 1 or -1 has a stop test; with
                // any other value, Active stays set.
                newPosition.x = newPosition.x - this.DoorCloseSpeed * this.Direction;
                if (this.Direction == 1 && newPosition.x < this.CloseLocation)
                {
                    newPosition.x = this.CloseLocation;
                    this.Active = false;
                }
                else
                {
                    if (this.Direction == -1 && newPosition.x > this.CloseLocation)
                    {
                        newPosition.x = this.CloseLocation;
                        this.Active = false;
                    }
                }
                this.gameObject.transform.localPosition = newPosition;
            }
        }
        if (this.ydirection && this.Active)
        {
        //y
            if (this.DoorOpen)
            {
                newPosition = this.gameObject.transform.localPosition;
                // This uses the same steps and clamps as the x branch, applied to y.
                newPosition.y = newPosition.y + this.DoorOpenSpeed * this.Direction;
                if (this.Direction == 1 && newPosition.y > this.OpenLocation)
                {
                    newPosition.y = this.OpenLocation;
                    this.Active = false;
                }
                else
                {
                    if (this.Direction == -1 && newPosition.y < this.OpenLocation)
                    {
                        newPosition.y = this.OpenLocation;
                        this.Active = false;
                    }
                }
                this.gameObject.transform.localPosition = newPosition;
            }
            //y
            if (this.DoorClose)
            {
                newPosition = this.gameObject.transform.localPosition;
                newPosition.y = newPosition.y - this.DoorCloseSpeed * this.Direction;
                if (this.Direction == 1 && newPosition.y < this.CloseLocation)
                {
                    newPosition.y = this.CloseLocation;
                    this.Active = false;
                }
                else
                {
                    if (this.Direction == -1 && newPosition.y > this.CloseLocation)
                    {
                        newPosition.y = this.CloseLocation;
                        this.Active = false;
                    }
                }
                this.gameObject.transform.localPosition = newPosition;
            }
        }
    }
    
    public virtual void Main()
    {
    }
    
    public float OpenLocation;
    
    public float CloseLocation;
    
    public float DoorOpenSpeed;
    
    public float DoorCloseSpeed;
    
    public int Direction;
    
    private bool DoorOpen;
    
    private bool DoorClose;
    
    public bool Active;
    
    public float doorInterval;
    
    private float startTime;
    
    public AudioClip dooropensound;
    
    public AudioClip doorclosesound;
    
    private bool bOnetime;
    
    public bool mutesound;
    
    public bool EnableButtonMode;
    
    public bool xdirection;
    
    public bool ydirection;
}
