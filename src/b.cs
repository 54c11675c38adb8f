/*
 * Provides DisablePopup, which deactivates this object; Start and Update do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class b : MonoBehaviour
{
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void DisablePopup()
    {
        this.gameObject.SetActive(false);
    }
    
    public virtual void Main()
    {
    }
}
