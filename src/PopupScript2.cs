/*
 * Drives a popup button. On a touch or click it closes the door-transition object, sets the time
 * scale to 1, plays a click sound and flashes the pressed texture. It then acts on its mode flags:
 * open the popup menu, close it and reopen the door, or confirm a purchase by sending BuyCredit to
 * the Gui object and showing a loading panel. The InAppGold methods are called from outside; each
 * adds a fixed amount of gold to StoreData, saves it, swaps the loading panel for a thank-you
 * panel and shows the amount. Both cached references are set in Start, so Start must run before
 * any press or credit.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

#pragma warning disable 168
#pragma warning disable 219
[Serializable]
public class PopupScript2 : MonoBehaviour
{
    public virtual void Start()
    {
        this.storedata = (StoreData) GameObject.Find("xmlstorage").GetComponent("StoreData");
        // Finds the object named ButtonPopUp. Its TransDoorScript is closed on every press, before
        // any mode flag is checked.
        this.transdoorscript = (TransDoorScript) GameObject.Find("ButtonPopUp").GetComponent("TransDoorScript");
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
                // There is no lock here, so every touch that begins on the texture starts its own
                // coroutine.
                if (touch.phase == TouchPhase.Began && this.guiTexture.HitTest(touch.position))
                    StartCoroutine(this.TransitionScene());
                i++;
            }
        }
        return;
    }
    
    public virtual void OnMouseDown()
    {
        StartCoroutine(this.TransitionScene());
    }
    
    public virtual IEnumerator TransitionScene()
    {
        this.transdoorscript.CloseDoor();
        // timeScale is set to 1 before the WaitForSeconds because that wait uses scaled time; at a
        // scale of 0 it would never finish.
        Time.timeScale = 1F;
        AudioSource.PlayClipAtPoint(this.pushsound, this.transform.position);
        this.guiTexture.texture = this.activatebutton[1];
        yield return new WaitForSeconds(0.1F);
        this.guiTexture.texture = this.activatebutton[0];
        // The modes are checked in the order EnablePopup, DisablePopup, EnableConfirm, and only
        // the first flag that is set acts. ButtonInterupt records whether the popup menu is
        // showing.
        if (this.EnablePopup)
        {
            this.popmenu.SetActive(true);
            this.ButtonInterupt = true;
        }
        else
        {
            if (this.DisablePopup)
            {
                this.transdoorscript.OpenDoor();
                this.popmenu.SetActive(false);
                this.ButtonInterupt = false;
            }
            else
            {
                if (this.EnableConfirm)
                {
                    // The loading panel stays up until one of the InAppGold methods hides it.
                    this.Gui.SendMessage("BuyCredit");
                    this.popmenu.SetActive(false);
                    this.ButtonInterupt = false;
                    this.popmenuloading.SetActive(true);
                }
            }
        }
    }
    
    public virtual void InAppGold1()
    {
        this.storedata.gold = this.storedata.gold + 5000;
        this.storedata.Save();
        this.popmenuthankyou.SetActive(true);
        this.popmenuloading.SetActive(false);
        // The label is built by joining the amount to an empty string, so it reads 5000.
        this.popmenuvalue.guiText.text = RuntimeServices.op_Addition(string.Empty, 5000);
        return;
    }
    
    public virtual void InAppGold2()
    {
        this.storedata.gold = this.storedata.gold + 10000;
        this.storedata.Save();
        this.popmenuthankyou.SetActive(true);
        this.popmenuloading.SetActive(false);
        this.popmenuvalue.guiText.text = RuntimeServices.op_Addition(string.Empty, 10000);
        return;
    }
    
    public virtual void InAppGold3()
    {
        this.storedata.gold = this.storedata.gold + 25000;
        this.storedata.Save();
        this.popmenuthankyou.SetActive(true);
        this.popmenuloading.SetActive(false);
        this.popmenuvalue.guiText.text = RuntimeServices.op_Addition(string.Empty, 25000);
        return;
    }
    
    public virtual void InAppGold4()
    {
        this.storedata.gold = this.storedata.gold + 70000;
        this.storedata.Save();
        this.popmenuthankyou.SetActive(true);
        this.popmenuloading.SetActive(false);
        this.popmenuvalue.guiText.text = RuntimeServices.op_Addition(string.Empty, 70000);
        return;
    }
    
    public virtual void InAppGold5()
    {
        this.storedata.gold = this.storedata.gold + 300000;
        this.storedata.Save();
        this.popmenuthankyou.SetActive(true);
        this.popmenuloading.SetActive(false);
        this.popmenuvalue.guiText.text = RuntimeServices.op_Addition(string.Empty, 300000);
        return;
    }
    
    public PopupScript2()
    {
    }
    
    public virtual void Main()
    {
    }
    
    public bool ButtonInterupt;
    
    public bool EnablePopup;
    
    public bool DisablePopup;
    
    public bool EnableConfirm;
    
    public Texture[] activatebutton;
    
    public AudioClip pushsound;
    
    public GameObject popmenu;
    
    public GameObject popmenuthankyou;
    
    public GameObject popmenuvalue;
    
    public GameObject popmenuloading;
    
    public GameObject Gui;
    
    private TransDoorScript transdoorscript;
    
    private StoreData storedata;
    
    public int balance;
}
