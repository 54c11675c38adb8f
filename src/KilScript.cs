/*
 * On a touch or click, waits half a second, hides the enemy object and lets the particle system
 * emit for one second.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class KilScript : MonoBehaviour
{
	public	GameObject enermy;
	public	ParticleSystem particle;
	public virtual void Start ()
	{
		// Emission starts off, so particles appear only during Action's one-second burst.
		particle.enableEmission = false;
	}
	
	public virtual void Update ()
	{
		if(guiTexture.enabled)
		{
			if(Input.touchCount > 0){
			    for(int i = 0; i < Input.touchCount; i++){
					Touch touch = Input.GetTouch(i);
					if( touch.phase == TouchPhase.Began && guiTexture.HitTest( touch.position))
						StartCoroutine(Action());
			    }
			}
		}	
			
	}
	
	public virtual void OnMouseDown ()
	{
		StartCoroutine(Action());
	}
	
	public virtual IEnumerator Action ()
	{
		yield return new WaitForSeconds(0.5f);
		// SetActive(false) hides the enemy rather than destroying it, so it can be re-enabled.
		enermy.SetActive(false);
		particle.enableEmission = true;
		yield return new WaitForSeconds(1);
		particle.enableEmission = false;
	}
	
	public virtual void Main ()
	{
	}
	
}
