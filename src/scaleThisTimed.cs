/*
 * Scales the object from its starting scale up to scale times that size, holds it, then scales
 * back down. The timeline is measured from the first Update.
 */
using System;
using UnityEngine;

[Serializable]
public class scaleThisTimed : MonoBehaviour
{
    public virtual void Update()
    {
        // timer is 0 only on the first frame, so the starting scale is recorded once.
        if (this.timer == 0)
            this.startScale = this.transform.localScale;
        this.timer += Time.deltaTime;
        var t = this.timer - this.delayBeforeBegin;
        // Example with delay 1, up 2, hold 1 and down 2: at timer 2, t = 1 gives 0.5; at timer
        // 4.5, t = 3.5 gives 0.75. The clamp keeps the factor within 0 to 1 before and after.
        var grown = t < this.scaleUpTime ? t / this.scaleUpTime : (t < this.scaleUpTime + this.remainScaled ? 1 : 1 - (t - this.scaleUpTime - this.remainScaled) / this.scaleDownTime);
        this.transform.localScale = this.startScale * (1 + (this.scale - 1) * Mathf.Clamp(grown, 0, 1));
    }
    
    public virtual void Main()
    {
    }
    
    public float scale;
    
    public float delayBeforeBegin;
    
    public float scaleUpTime;
    
    public float remainScaled;
    
    public float scaleDownTime;
    private float timer;
    private Vector3 startScale;
}
