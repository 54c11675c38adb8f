/*
 * Keeps the object facing target while Start moves it back and forth between its starting position
 * and pointB.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class LookAtObject : MonoBehaviour
{
	public	Transform target;
	public	Transform pointB;
	private	Vector3 pointA;
	public	float speed = 1f;
	public virtual void Update ()
	{
		transform.LookAt(target);
	}
	
	public virtual IEnumerator Start ()
	{
		pointA = transform.position;
		while(true)
		{
			// PingPong takes t from 0 to 1 and back again, so with speed 1 a full round trip takes
			// two seconds.
			float time = Mathf.PingPong(Time.time * speed, 1.0f);
			transform.position = Vector3.Lerp(pointA, pointB.position, time);
			yield return null;
		}
	}
	
	public virtual void Main ()
	{
	}
	
}
