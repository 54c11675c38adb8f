using System;
using UnityEngine;

#pragma warning disable 168
#pragma warning disable 219
[Serializable]
public class b : MonoBehaviour
{
    public virtual void Start()
    {
        return;
    }
    
    public virtual void Update()
    {
        return;
    }
    
    public virtual void DisablePopup()
    {
        this.gameObject.SetActive(false);
        return;
    }
    
    public b()
    {
    }
    
    public virtual void Main()
    {
    }
}
