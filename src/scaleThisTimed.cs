using System;
using UnityEngine;

#pragma warning disable 168
#pragma warning disable 219
[Serializable]
public class scaleThisTimed : MonoBehaviour
{
    public virtual void Update()
    {
    }
    
    public scaleThisTimed()
    {
    }
    
    public virtual void Main()
    {
    }
    
    public float scale;
    
    public float delayBeforeBegin;
    
    public float scaleUpTime;
    
    public float remainScaled;
    
    public float scaleDownTime;
}
