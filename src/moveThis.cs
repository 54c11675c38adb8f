/*
 * Each frame, moves the object along its local axes by its speeds times deltaTime, so the speeds
 * are in units per second. By default it rises one unit per second on local y.
 */
using System;
using UnityEngine;

[Serializable]
public class moveThis : MonoBehaviour
{
    public virtual void Update()
    {
        this.transform.Translate(new Vector3(this.translationSpeedX, this.translationSpeedY, this.translationSpeedZ) * Time.deltaTime);
    }
    
    public moveThis()
    {
        this.translationSpeedY = 1;
    }
    
    public virtual void Main()
    {
    }
    
    public float translationSpeedX;
    
    public float translationSpeedY;
    
    public float translationSpeedZ;
}
