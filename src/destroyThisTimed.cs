/*
 * Schedules this object to be destroyed destroyTime seconds after Start, 5 by default; changing
 * destroyTime after Start has no effect.
 */
using System;
using UnityEngine;

[Serializable]
public class destroyThisTimed : MonoBehaviour
{
    public virtual void Start()
    {
        UnityEngine.Object.Destroy(this.gameObject, this.destroyTime);
    }
    
    public virtual void Update()
    {
    }
    
    public destroyThisTimed()
    {
        this.destroyTime = 5;
    }
    
    public virtual void Main()
    {
    }
    
    public float destroyTime;
}
