/*
 * After three seconds, toggles this object's renderer every half second, making it blink.
 */
using UnityEngine;

[System.Serializable]
public class blinking : MonoBehaviour 
{
	
	public virtual void Start() {
		InvokeRepeating("Blinking", 3, 0.5f);
		
	}
	
	public virtual void Blinking() {
		renderer.enabled = !renderer.enabled;
	}
}
