/*
 * A debug screen with two buttons. Each button spawns a copy of testobjpar at a named marker
 * object and, 0.075 seconds later, moves testobj to that same marker. back uses the 01Cha marker
 * and front uses 01ChaAttk. The markers are found by name on every press, so they must exist in
 * the scene at that moment.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class test : MonoBehaviour
{
        private StoreData storedata;
        public GameObject testobj;
        public GameObject testobjpar;
        public int Gold;
        public string Dialogue1;
        public string Dialogue2;
        public string Dialogue3;
        public GameObject Text;
        
        public virtual void Start()
        {
                // This replaces any inspector value for testobj. GameObject.Find returns null if
                // no active object has that name.
                testobj = GameObject.Find("mon_001_Butterfly_Sandra");
        }
        
        public virtual void Update()
        {
                               
        }
        
        public virtual void OnGUI()
        {
                if (GUI.Button(new Rect(320, 40, 80, 20), "back"))
                {
                        StartCoroutine(back());
                        
      
                }
                if (GUI.Button(new Rect(400, 40, 80, 20), "front"))
                {
                        StartCoroutine(front());   
                        
                }
        
        }
        
        public virtual IEnumerator back()
        {
                GameObject clone;
                
                // The clone copies the marker's position and rotation, and each press creates
                // another clone.
                clone = (GameObject)Instantiate(testobjpar, GameObject.Find("01Cha").transform.position, GameObject.Find("01Cha").transform.rotation);
                
                clone.SetActive(true);
                
                yield return new WaitForSeconds(0.075f);
                
                // The marker is looked up again here, so if it moved during the 0.075 second wait,
                // testobj goes to its new position.
                testobj.transform.position = GameObject.Find("01Cha").transform.position;
        }
        
        public virtual IEnumerator front()
        {
                GameObject clone2;
                
                clone2 = (GameObject)Instantiate(testobjpar, GameObject.Find("01ChaAttk").transform.position, GameObject.Find("01ChaAttk").transform.rotation);
                
                clone2.SetActive(true);
                
                yield return new WaitForSeconds(0.075f);
                
                testobj.transform.position = GameObject.Find("01ChaAttk").transform.position;
        }


}
