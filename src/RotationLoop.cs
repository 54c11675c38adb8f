/*
 * Spins its object about the local y axis at yaxis degrees per second while rotatefunction is set,
 * and deactivates it on DisablePopup only when disablefunction is set.
 */
using System;
using UnityEngine;

[Serializable]
public class RotationLoop : MonoBehaviour
{
	public RotationLoop()
	{
		this.yaxis = 1;
		this.rotatefunction = true;
	}

	public virtual void Update()
	{
		if (this.rotatefunction)
		{
			this.transform.Rotate(new Vector3(0, this.yaxis, 0) * Time.deltaTime);
		}
	}

	public virtual void DisablePopup()
	{
		if (this.disablefunction)
		{
			this.gameObject.SetActive(false);
		}
	}

	public virtual void Main()
	{
	}

	public int yaxis;

	public bool rotatefunction;

	public bool disablefunction;
}
