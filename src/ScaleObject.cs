/*
 * Shows a popup at height 0.72. After StartScale it drifts upward while its text child fades out.
 * Once its x scale reaches 0.5, StopAwhile stops the drift and hides the object 1.5 seconds later.
 * ShowElementStats shows it the same way but without the drift or fade. Both show methods clear
 * stopping, so each showing gets one StopAwhile.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class ScaleObject : MonoBehaviour
{
	public ScaleObject()
	{
		this.minvalue = 0.3f;
		this.maxvalue = 3f;
	}

	public virtual void Update()
	{
		if (this.startscale == true)
		{
			Vector3 position = this.transform.position;
			// Rises 0.05 units per second while the text's alpha falls 0.5 per second, so the text
			// would be fully clear after 2 seconds.
			position.y = this.transform.position.y + Time.deltaTime / 20;
			this.transform.position = position;
			Color color = this.TextChild01.guiText.color;
			color.a = this.TextChild01.guiText.color.a - Time.deltaTime / 2;
			this.TextChild01.guiText.color = color;
		}
		// Once the scale is at 0.5 or more, one StopAwhile starts for each time the popup is shown.
		if (this.transform.localScale.x >= 0.5f && !this.stopping)
		{
			this.stopping = true;
			this.StartCoroutine(this.StopAwhile());
		}
	}

	public virtual void StartScale()
	{
		Color color = this.TextChild01.guiText.color;
		color.a = 1;
		this.TextChild01.guiText.color = color;
		Vector3 position = this.transform.position;
		position.y = 0.72f;
		this.transform.position = position;
		this.gameObject.SetActive(true);
		this.startscale = true;
		this.stopping = false;
	}

	public virtual void ShowElementStats()
	{
		Vector3 position = this.transform.position;
		position.y = 0.72f;
		this.transform.position = position;
		this.gameObject.SetActive(true);
		this.startscale = false;
		this.stopping = false;
	}

	public virtual IEnumerator StopAwhile()
	{

		// Clearing startscale before the first yield stops the drift and fade in the same frame
		// the scale reaches 0.5.
		this.startscale = false;
		yield return new WaitForSeconds(1.3f);
		this.endscale = true;
		yield return new WaitForSeconds(0.2f);
		// Runs 1.5 seconds after StopAwhile starts, and the next StartScale or ShowElementStats
		// makes the object visible again.
		this.gameObject.SetActive(false);
	}

	public virtual void Main()
	{
	}

	public float rate;

	public float midScale;

	public float ratio;

	public float minvalue;

	public float maxvalue;

	public bool startscale;

	public bool endscale;

	public GameObject TextChild01;

	private int i;

	private bool stopping;

	private Vector3 scale;
}
