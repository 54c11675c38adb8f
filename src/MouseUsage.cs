/*
 * Lets the user click and drag this object with the mouse. On both press and release, it checks
 * batchlock and then either asks the NextDetect component on "boardtouch" to show batch-lock info
 * or starts that component's picture-changing coroutine. Start must run before any click because
 * it caches that NextDetect component.
 */
using UnityEngine;

public class MouseUsage : MonoBehaviour
{
	public Vector3 screenSpace;
	public Vector3 offSet;
	public RaycastHit hit;
	private NextDetect nextdetect;
	public bool dragable= true;
	public bool startdetect= true;
	public bool leftlimit;
	public bool rightlimit;
	private Transform thisTransform;
	private Camera cam;
	public Transform GUITransform;
	public Vector3 offset= Vector3.up;
	public bool batchlock;
	
	public void  Start (){
		thisTransform = transform;
		nextdetect = (NextDetect)(GameObject.Find("boardtouch").GetComponent("NextDetect"));
		
 }
	public void OnMouseDown()
    {
    	if(batchlock == true){
    	nextdetect.BatchLockInfo();
    	}else if(!batchlock){
    	StartCoroutine(nextdetect.ChangePictures());
    	Debug.Log("clicked picture down");
    	}
    	
       	if (dragable) 
       	{
			screenSpace = Camera.main.WorldToScreenPoint(transform.position);
			// The offset between the object and the cursor's world point at the object's depth is
			// stored, so OnMouseDrag moves the object without snapping its centre to the cursor.
			offSet = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenSpace.z));
		}
    }
    
	public void OnMouseDrag()
	{
		if (dragable) {
			var curScreenSpace = new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenSpace.z);
			var curPosition = Camera.main.ScreenToWorldPoint(curScreenSpace) + offSet;
			transform.position = curPosition;
		}
	}
	 
	 
	public void OnMouseUp()
	{
		if(batchlock == true){
    	nextdetect.BatchLockInfo();
    	}else if(!batchlock){
    	StartCoroutine(nextdetect.ChangePictures());
    	Debug.Log("clicked picture up");
    	}
    	
       	if (dragable) 
       	{
			var curScreenSpace = new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenSpace.z);
			var curPosition = Camera.main.ScreenToWorldPoint(curScreenSpace) + offSet;
		}
	}
	
	
    public void  Main (){}
}
