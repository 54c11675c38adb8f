/*
 * Gates a save on every slot in slotobject reporting a SlotTotal of exactly 1. The check runs from
 * a touch that begins on the button's GUI texture, or from a mouse click, and only while locked is
 * true. Start finds the StoreData and ButtonPopUpScript components by scene object name, so those
 * objects must exist before any check runs. When all slots pass, TransitionScene either flashes
 * the button, copies slot names and IDs into StoreData, saves and loads the scene named by
 * pagename, or, with EnableSave false, just closes the popup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ButtonSave : MonoBehaviour
{
        private SlotEquip slotequip;
        private ButtonPopUpScript buttonpopupscript;
        private StoreData storedata;
        private NextDetect nextdetect;
        /// <summary>
        /// Index 1 is shown as the pressed image and index 0 restores the normal one, so the array
        /// needs at least two entries.
        /// </summary>
        public Texture[] activatebutton;
        public bool locked;
        public bool EnableSave;
        public GameObject ParentPopUp;
        /// <summary>
        /// slotname and slotID are copied into StoreData.slot and StoreData.usedID at the same
        /// indices, so those StoreData arrays must be at least as long as these.
        /// </summary>
        public string[] slotname;
        public GameObject[] slotobject;
        public int[] slotID;
        public int slottotal = 3;
        public bool StageSelect = true;
        public AudioClip pushsound;
        public string pagename;
        
        public virtual void Start()
        {
                nextdetect = GameObject.Find("boardtouch").GetComponent("NextDetect") as NextDetect;
                storedata = GameObject.Find("xmlstorage").GetComponent("StoreData") as StoreData;
                buttonpopupscript = GameObject.Find("button save").GetComponent("ButtonPopUpScript") as ButtonPopUpScript;
        }
        
        public virtual void Update()
        {
                // Touches count only while the button is locked and its texture is visible. Each
                // touch that begins inside the texture runs its own check, so two taps in one
                // frame run it twice.
                if (locked == true && guiTexture.enabled == true){
                        if (Input.touchCount > 0)
                        {
                                for (var i = 0; i < Input.touchCount; i++)
                                {
                                        var touch = Input.GetTouch(i);
                        
                                        if (touch.phase == TouchPhase.Began)
                                        {
                                                if (guiTexture.HitTest(touch.position))
                                                {
                                                        CheckStatus();
                                                }
                                        }
                                }
                        }
                }
        }

        public virtual void OnMouseDown()
        {
                // Unlike the touch path, this does not require the GUI texture to be enabled.
                if (locked == true)
                {
                        CheckStatus();
                }
        }
        
        /// <summary>
        /// The first empty slot shows the popup and stops the check; the transition starts once,
        /// after the last slot is found filled.
        /// </summary>
        public virtual void CheckStatus()
        {
                 
                for (var i = 0; i < slotobject.Length; i++){
                        slotequip = slotobject[i].GetComponent("SlotEquip") as SlotEquip;//script
                        
                        // Any value other than 1 counts as not ready, so 0 and 2 both stop the
                        // loop at that slot.
                        if (slotequip.SlotTotal != 1){
                                ParentPopUp.SetActive(false);
                                
                                SlotNoWeapon();
                                return;
                        }
                        else if (slotequip.SlotTotal == 1){
                                gameObject.SetActive(true);
                        
                                // The coroutine starts only when the loop reaches the last index.
                                // With an empty slotobject array, nothing happens at all.
                                if (i == slotobject.Length - 1)
                                        StartCoroutine(TransitionScene());
                        }

                }

        }
        
        public virtual IEnumerator TransitionScene()
        {
                if (EnableSave){
                        AudioSource.PlayClipAtPoint(pushsound, transform.position);
                        gameObject.guiTexture.texture = activatebutton[1];
                        
                        // The pressed image is held for 0.1 seconds. With the later 0.5 second
                        // wait, the scene loads about 0.6 seconds after the press.
                        yield return new WaitForSeconds(0.1f);
                        
                        gameObject.guiTexture.texture = activatebutton[0];
                        
                        for (var i = 0; i < slotname.Length; i++){
                                storedata.slot[i] = slotname[i];
                                
                                print("slotname information send");
                        }
                        
                        for (var j = 0; j < slotID.Length; j++){
                                storedata.usedID[j] = slotID[j];
                                
                                print("slotID information send");
                        }
                        
                        yield return new WaitForSeconds(0.5f);
                        
                        // Save runs only after both arrays are copied, so the stored data holds
                        // this selection before pagename loads.
                        storedata.Save();
                        
                        Application.LoadLevel(pagename);
                        
                        ParentPopUp.SetActive(false);
                }
                else{
                        ParentPopUp.SetActive(false);
                        
                        print("cancel button, not save button");
                }

        }
        
        public virtual void SlotNoWeapon()
        {
                buttonpopupscript.NotEnoughRequirement();
        }


}
