using System;
using UnityEngine;
	
[Serializable]	
public class DragStuff : MonoBehaviour
{
	public GameObject targetItem;
	public float verticalLimit = 2.5f;
	public float speed = 0.44f;
	public bool allowmovement = true;
	private float scrollDistanceY;
	private RaycastHit hit;
	/// <summary>
	/// Inverted in Start, so the raycast hits every layer except those in mask 260.
	/// </summary>
	private int layerMask = 260;
	public float boostlimit;
	public bool movement;
	public float countdown;
	
	void Start () 
	{
		scrollDistanceY = targetItem.transform.position.y;
		layerMask = ~layerMask;
		movement = false;
	}
	/// <summary>
	/// Touch is read once per frame, so each touch delta is applied once, scaled by the frame's
	/// Time.deltaTime.
	/// </summary>
	void Update()
	{
		// if touch screen is detected then run the code
		if (Input.touchCount > 0)
        {
			Touch touch = Input.GetTouch(0);
			Ray ray = Camera.main.ScreenPointToRay(touch.position);
			countdown = countdown + Time.deltaTime;
			
			// A touch must last 0.15 seconds before dragging starts, so quick taps do not scroll.
			if(countdown >= 0.15f)
			movement = true;
			
			// only do these codes if the ray is pointing at the stuff that stated in the layers.

			if (movement && Physics.Raycast(ray, out hit, 50, layerMask) 
            &&(Input.touchCount == 1))
			{
				float deltaY = touch.deltaPosition.y;
				
	    		// Position is clamped to plus or minus verticalLimit, for example -2.5 to 2.5.
	    		scrollDistanceY = Mathf.Clamp(scrollDistanceY + deltaY * Time.deltaTime * speed, -verticalLimit, verticalLimit);
	    		
	    		Vector3 myPos = targetItem.transform.position;
	    		myPos.y = scrollDistanceY;
				targetItem.transform.position = myPos;
				
	    		boostlimit = 0;
	    		countdown = 0;
	    	}
		}



		if(Input.touchCount == 0)
		{
		if(movement)
		boostlimit = boostlimit + Time.deltaTime;
		else
		countdown = 0;
		
		// After one second with no touch the drag state resets and the next touch waits the 0.15
		// seconds again.
		if(boostlimit >= 1)
		{
			movement = false;
			countdown = 0;
			boostlimit = 0;
		}
		}
}
}
