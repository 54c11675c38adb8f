/*
 * Collection entry button: a touch that begins on its GUI texture, or a mouse click, asks the
 * CollectionDetect on the cardcontrol object to show the story for BansheeID. This happens only
 * when recruited is true.
 */
using UnityEngine;

[System.Serializable]
public class ButtonCollection : MonoBehaviour
{
	private StoreData storedata;
	private DragStuff dragstuff;
	private CollectionDetect collectiondetect;
	
	public int BansheeID;
	public string BansheeStory;
	public bool recruited;

	// Use this for initialization
	public virtual void Start () 
	{
		dragstuff = GameObject.Find("slidecontrol").GetComponent("DragStuff") as DragStuff;
		collectiondetect = GameObject.Find("cardcontrol").GetComponent("CollectionDetect") as CollectionDetect;
	}
		
	// Update is called once per frame
	public virtual void Update () 
	{
		
		if (this.guiTexture.enabled)
		{
			if (Input.touchCount > 0)	// for mobile device
			{
				for (int i=0;i<Input.touchCount;i++)
				{
					Touch touch = Input.GetTouch(i);
			        
				    if (touch.phase==TouchPhase.Began)
				    {  			
						if (this.guiTexture.HitTest(touch.position))
						{
							// Each touch that begins on the button calls TransitionScene, so two
							// touches in the same frame call it twice.
							if (recruited)
								TransitionScene();
						}
				    }
				}
			}
		}
	}
	
	public virtual void OnMouseDown()	// for desktop
	{
		if((recruited))	
			TransitionScene();
	}

	public virtual void TransitionScene() 
	{
		collectiondetect.BansheeStory(BansheeID);
	}	
	
	public virtual void Test() 
	{
		Debug.Log ("TEST");
	}	
}
