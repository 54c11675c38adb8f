/*
 * Once at Start, multiplies the sizes and every velocity setting of the legacy particle emitter on
 * each listed object by particleScale, so one value scales a whole effect. The default of 1 leaves
 * them unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class ParticleScale : MonoBehaviour
{
    public virtual void Start()
    {
        this.n = 0;
        for (; this.n < this.particleobj.Length; this.n++)
        {
            // Each entry must carry a particleEmitter. The scaling is applied only once, so
            // changing particleScale later has no effect.
            var emitter = this.particleobj[this.n].particleEmitter;
            emitter.minSize = emitter.minSize * this.particleScale;
            emitter.maxSize = emitter.maxSize * this.particleScale;
            emitter.worldVelocity = emitter.worldVelocity * this.particleScale;
            emitter.localVelocity = emitter.localVelocity * this.particleScale;
            emitter.rndVelocity = emitter.rndVelocity * this.particleScale;
            emitter.angularVelocity = emitter.angularVelocity * this.particleScale;
            emitter.rndAngularVelocity = emitter.rndAngularVelocity * this.particleScale;
        }
    }
    
    public ParticleScale()
    {
        this.particleScale = 1;
    }
    
    public virtual void Main()
    {
    }
    
    public GameObject[] particleobj;
    
    public float delayTime;
    
    private int n;
    
    public float particleScale;
}
