/*
 * Moves an object along a simple projectile path. Start randomizes the forces and speeds once.
 * Each Update adds force to speed, pulls speed toward speed times dampening and moves along the
 * local axes. It then adds accumulated gravity along world y. Gravity builds up in its own term
 * and is not damped.
 */
using System;
using UnityEngine;

[Serializable]
public class moveThisAdvanced : MonoBehaviour
{
    public virtual void Start()
    {
        // Adds a random offset centred on zero. With forceXRnd 4, Random.value in [0, 1] gives an
        // offset between -2 and 2.
        this.forceX += UnityEngine.Random.value * this.forceXRnd - this.forceXRnd / 2;
        this.forceY += UnityEngine.Random.value * this.forceYRnd - this.forceYRnd / 2;
        this.forceZ += UnityEngine.Random.value * this.forceZRnd - this.forceZRnd / 2;
        this.translationSpeedX += this.translationSpeedXRnd * UnityEngine.Random.value - this.translationSpeedXRnd / 2;
        this.translationSpeedY += this.translationSpeedYRnd * UnityEngine.Random.value - this.translationSpeedYRnd / 2;
        this.translationSpeedZ += this.translationSpeedZRnd * UnityEngine.Random.value - this.translationSpeedZRnd / 2;
    }
    
    public virtual void Update()
    {
        // Speeds below speedTreshold snap to zero before force is added, so tiny leftovers from
        // damping do not keep drifting.
        if (Mathf.Abs(this.translationSpeedX) < this.speedTreshold)
            this.translationSpeedX = 0;
        if (Mathf.Abs(this.translationSpeedY) < this.speedTreshold)
            this.translationSpeedY = 0;
        if (Mathf.Abs(this.translationSpeedZ) < this.speedTreshold)
            this.translationSpeedZ = 0;
        this.translationSpeedX += Time.deltaTime * this.forceX;
        this.translationSpeedY += Time.deltaTime * this.forceY;
        this.translationSpeedZ += Time.deltaTime * this.forceZ;
        this.dampeningTime += Time.deltaTime;
        // Lerping by deltaTime toward speed times dampening scales each speed down per frame. With
        // dampening 0.5 and a 0.02 second frame, lerp(v, 0.5v, 0.02) gives 0.99v. The default
        // dampening of 1 leaves speed unchanged.
        this.dampeningTargetAtNextSecond = this.translationSpeedX * this.dampening;
        this.translationSpeedX = Mathf.Lerp(this.translationSpeedX, this.dampeningTargetAtNextSecond, Time.deltaTime);
        this.dampeningTargetAtNextSecond = this.translationSpeedY * this.dampening;
        this.translationSpeedY = Mathf.Lerp(this.translationSpeedY, this.dampeningTargetAtNextSecond, Time.deltaTime);
        this.dampeningTargetAtNextSecond = this.translationSpeedZ * this.dampening;
        this.translationSpeedZ = Mathf.Lerp(this.translationSpeedZ, this.dampeningTargetAtNextSecond, Time.deltaTime);
        this.transform.Translate(new Vector3(this.translationSpeedX, this.translationSpeedY, this.translationSpeedZ) * Time.deltaTime);
        // gravityAdd changes by gravity every second, -10 by default. It is applied in world
        // space, so the fall speeds up whatever the object's rotation.
        this.gravityAdd += this.gravity * Time.deltaTime;
        this.transform.Translate(new Vector3(0, this.gravityAdd, 0) * Time.deltaTime, Space.World);
    }
    
    public moveThisAdvanced()
    {
        this.translationSpeedY = 1;
        this.gravity = -10;
        this.dampening = 1;
        this.speedTreshold = 0.001F;
    }
    
    public virtual void Main()
    {
    }
    
    public float translationSpeedX;
    
    public float translationSpeedY;
    
    public float translationSpeedZ;
    
    public float translationSpeedXRnd;
    
    public float translationSpeedYRnd;
    
    public float translationSpeedZRnd;
    
    public float forceX;
    
    public float forceY;
    
    public float forceZ;
    
    public float forceXRnd;
    
    public float forceYRnd;
    
    public float forceZRnd;
    
    public float gravity;
    
    public float dampening;
    
    private float dampeningTargetAtNextSecond;
    
    private float dampeningTime;
    
    public float speedTreshold;
    
    private float gravityAdd;
}
