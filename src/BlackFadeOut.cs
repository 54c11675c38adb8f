/*
 * Fades the attached GUI texture's alpha after a 0.1 second delay and deactivates the object when
 * the fade ends. With fadeblack, which is on by default, alpha rises by 0.3 per second until it
 * reaches 1. With fadewhite it falls until it reaches 0. Either way a full fade takes about 3.3
 * seconds.
 */
using System;

using UnityEngine;

[Serializable]
public class BlackFadeOut : MonoBehaviour
{
    public BlackFadeOut()
    {
        this.fadeblack = true;
        this.timer = 0.1F;
    }
    
    public virtual void Start()
    {
        this.gameObject.guiTexture.enabled = true;
    }
    
    public virtual void Update()
    {
        this.timer -= Time.deltaTime;
        // timer is clamped at 0, so the fade keeps running on every later frame without the
        // counter going ever more negative.
        if (this.timer <= 0)
        {
            this.timer = 0;
            if (this.fadeblack)
            {
                var white = this.gameObject.guiTexture.color.a + Time.deltaTime * 0.3F;
                var fadeInColor = this.gameObject.guiTexture.color;
                fadeInColor.a = white;
                this.gameObject.guiTexture.color = fadeInColor;
                if (this.gameObject.guiTexture.color.a >= 1)
                    this.gameObject.SetActive(false);
            }
            // This is checked separately from fadeblack, so if both flags are set, the rise and
            // fall in one frame cancel each other out.
            if (this.fadewhite)
            {
                var white2 = this.gameObject.guiTexture.color.a - Time.deltaTime * 0.3F;
                var fadeOutColor = this.gameObject.guiTexture.color;
                fadeOutColor.a = white2;
                this.gameObject.guiTexture.color = fadeOutColor;
                if (this.gameObject.guiTexture.color.a <= 0)
                    this.gameObject.SetActive(false);
            }
        }
    }
    
    public virtual void Main()
    {
    }
    
    public bool fadeblack;
    
    public bool fadewhite;
    
    public float timer;
}
