using UnityEngine;

/// <summary>
/// Shakes this object around a remembered pose, fading by a fixed step each frame.
/// </summary>
[System.Serializable]
public class CameraShake : MonoBehaviour
{	
	public Vector3 originPosition;
	public Quaternion originRotation;
	public float shake_decay;
	public float shake_intensity;
	public bool testing;

	public virtual void OnGUI () 
	{
		if (testing)
			if (GUI.Button(new Rect(20,40,80,20), "Shake")) 
				ShakeHigh();
	}
	
	// Use this for initialization
	public virtual void Start () 
	{
		// assign current position and rotaion when game start
		originPosition = gameObject.transform.position;
		originRotation = gameObject.transform.rotation;
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{	
		if (shake_intensity > 0)
		{
			// Offset grows with intensity; rotation noise is scaled by 0.01 so tilt stays small.
			transform.position = originPosition + Random.insideUnitSphere * shake_intensity;
			transform.rotation = new Quaternion(
			originRotation.x + Random.Range(-shake_intensity,shake_intensity)*.01f,
			originRotation.y + Random.Range(-shake_intensity,shake_intensity)*.01f,
			originRotation.z + Random.Range(-shake_intensity,shake_intensity)*.01f,
			originRotation.w + Random.Range(-shake_intensity,shake_intensity)*.01f);
			
			// decay amount of shake
			shake_intensity -= shake_decay;
		}
		
		// Also runs every frame while idle, pinning the object to its origin so other code cannot
		// move it.
		if(shake_intensity <= 0)
		{
			gameObject.transform.position = originPosition;
			gameObject.transform.rotation = originRotation;
		}
	}
	
	public virtual void ShakeLow()
	{
		// assign current position and rotaion before we let it fluctuate
		originPosition = transform.position;
		originRotation = transform.rotation;
		
		// adjust intency of screeen shake
		shake_intensity = .05f;
		shake_decay = 0.005f;
	}	
	
	public virtual void ShakeMid()
	{
		// assign current position and rotaion before we let it fluctuate
		originPosition = transform.position;
		originRotation = transform.rotation;
		
		// adjust intency of screeen shake
		shake_intensity = .1f;
		shake_decay = 0.005f;
	}
	
	public virtual void ShakeHigh()
	{
		// assign current position and rotaion before we let it fluctuate
		originPosition = transform.position;
		originRotation = transform.rotation;

		// adjust intency of screeen shake
		shake_intensity = .2f;
		shake_decay = 0.003f;
	}
	
	public virtual void ShakeLong()
	{
		// assign current position and rotaion before we let it fluctuate
		originPosition = transform.position;
		originRotation = transform.rotation;
		
		// adjust intency of screeen shake
		shake_intensity = .2f;
		shake_decay = 0.003f;	
	}
}
