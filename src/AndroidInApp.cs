/*
 * Turns a GUI button into a purchase trigger. A touch that begins on the visible texture, or a
 * mouse click, starts TransitionScene. TransitionScene flashes the pressed texture for 0.3
 * seconds, then sends a purchase message to the bridge object for the first item flag that is set.
 * ReceiveFeedback is called separately; using the same flag order, it adds gold to the StoreData
 * found at Start and saves it. buttonlock stops a second press from starting another coroutine
 * until the first one has sent its message.
 */
using System;
using System.Collections;
using UnityEngine;

#pragma warning disable 168
#pragma warning disable 219
[Serializable]
public class AndroidInApp : MonoBehaviour
{
    public virtual void Start()
    {
        // Start must run before ReceiveFeedback, because storedata is set only here: it finds the
        // scene object named xmlstorage and casts its StoreData component.
        this.storedata = (StoreData) GameObject.Find("xmlstorage").GetComponent("StoreData");
        return;
    }
    
    public virtual void Update()
    {
        var enabledState = true;
        if (this.guiTexture.enabled == enabledState && Input.touchCount > 0)
        {
            var i = 0;
            while (i < Input.touchCount)
            {
                var
                touch = Input.GetTouch(i);
                // buttonlock is checked for each touch, so if two touches begin on the button in
                // the same frame, only the first starts a transition.
                if (touch.phase == TouchPhase.Began && this.guiTexture.HitTest(touch.position) && !this.buttonlock)
                {
                    this.buttonlock = true;
                    StartCoroutine(this.TransitionScene());
                }
                i++;
            }
        }
        return;
    }
    
    public virtual void OnMouseDown()
    {
        if (!this.buttonlock)
        {
            this.buttonlock = true;
            StartCoroutine(this.TransitionScene());
        }
        return;
    }
    
    public virtual IEnumerator TransitionScene()
    {
        var flag = true;
        // activatebutton needs at least two textures: index 1 is shown while pressed and index 0
        // restores the normal look.
        this.gameObject.guiTexture.texture = this.activatebutton[1];
        yield return new WaitForSeconds(0.3F);
        this.gameObject.guiTexture.texture = this.activatebutton[0];
        // Only one message is sent: the first true flag, in order item01 to item04, wins. If none
        // is true nothing is sent, and item05 is never checked.
        if (this.item01 == flag)
            this.bridge.SendMessage("PurchaseItem01");
        else
        {
            if (this.item02 == flag)
                this.bridge.SendMessage("PurchaseItem02");
            else
            {
                if (this.item03 == flag)
                    this.bridge.SendMessage("PurchaseItem03");
                else
                {
                    if (this.item04 == flag)
                        this.bridge.SendMessage("PurchaseItem04");
                }
            }
        }
        // The lock is released only after the message is sent, so presses during the 0.3 second
        // flash are ignored.
        this.buttonlock = false;
    }
    
    public virtual void ReceiveFeedback()
    {
        var flag = true;
        if (this.item01 == flag)
        {
            // Amounts by flag are item01 5000, item02 10000, item03 25000 and item04 70000, with
            // Save called right after each credit.
            this.storedata.gold = this.storedata.gold + 5000;
            this.storedata.Save();
        }
        else
        {
            if (this.item02 == flag)
            {
                this.storedata.gold = this.storedata.gold + 10000;
                this.storedata.Save();
            }
            else
            {
                if (this.item03 == flag)
                {
                    this.storedata.gold = this.storedata.gold + 25000;
                    this.storedata.Save();
                }
                else
                {
                    if (this.item04 == flag)
                    {
                        this.storedata.gold = this.storedata.gold + 70000;
                        this.storedata.Save();
                    }
                }
            }
        }
    }
    
    public virtual void Main()
    {
    }
    
    public Texture[] activatebutton;
    
    public bool buttonlock;
    
    public GameObject bridge;
    
    public bool item01;
    
    public bool item02;
    
    public bool item03;
    
    public bool item04;
    
    public bool item05;
    
    public GameObject feedbacktext;
    
    private StoreData storedata;
}
