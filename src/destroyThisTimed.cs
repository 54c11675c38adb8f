using System;
using UnityEngine;

#pragma warning disable 168
#pragma warning disable 219
[Serializable]
public class destroyThisTimed : MonoBehaviour
{
    public virtual void Start()
    {
        UnityEngine.Object.Destroy(this.gameObject, this.destroyTime);
        return;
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
