/*
 * Rotates the object every frame by its per-axis speeds, in degrees per second: 90 about x by
 * default.
 */
using System;
using UnityEngine;

[Serializable]
public class rotateThis : MonoBehaviour
{
    public virtual void Update()
    {
        // Multiplying by deltaTime keeps the turn rate independent of frame rate.
        this.transform.Rotate(new Vector3(this.rotationSpeedX, this.rotationSpeedY, this.rotationSpeedZ) * Time.deltaTime);
    }
    
    public rotateThis()
    {
        this.rotationSpeedX = 90;
        this.rotationVector = new Vector3(this.rotationSpeedX, this.rotationSpeedY, this.rotationSpeedZ);
    }
    
    public virtual void Main()
    {
    }
    
    public float rotationSpeedX;
    
    public float rotationSpeedY;
    
    public float rotationSpeedZ;
    
    public Vector3 rotationVector;
}
