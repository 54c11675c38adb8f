/*
 * Adds up elapsed time from the first Update and activates activateThis once more than delay
 * seconds have passed, 2 by default. After that it calls SetActive(true) again on every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class activateWithDelay : MonoBehaviour
{
    public virtual void Update()
    {
        this.delayTime += Time.deltaTime;
        if (this.delayTime > this.delay)
            this.activateThis.SetActive(true);
    }
    
    public activateWithDelay()
    {
        this.delay = 2;
    }
    
    public virtual void Main()
    {
    }
    
    public GameObject activateThis;
    
    public float delay;
    
    private float delayTime;
}
