/*
 * Every frame, places shakeobject at a random point whose x, y and z are each drawn between the
 * matching max and min fields, making the object jitter.
 */
using System;
using UnityEngine;

public class randomShake : MonoBehaviour
{
	public GameObject shakeobject;
	
    public float XmaxPosition;
    public float XminPosition;
    public float YmaxPosition;
    public float YminPosition;
    public float ZmaxPosition;
    public float ZminPosition;
    
    public void  Update (){
         shakeobject.transform.position = new Vector3(UnityEngine.Random.Range(XmaxPosition,XminPosition),UnityEngine.Random.Range(YmaxPosition,YminPosition),UnityEngine.Random.Range(ZmaxPosition,ZminPosition));
    	
    }
    
    public void  Main (){}
}
