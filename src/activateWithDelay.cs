using System;
using UnityEngine;

#pragma warning disable 168
#pragma warning disable 219
[Serializable]
public class activateWithDelay : MonoBehaviour
{
    public virtual void Update()
    {
        this.delayTime += Time.deltaTime;
        if (!(this.delayTime <= this.delay))
            this.activateThis.SetActive(true);
        return;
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
