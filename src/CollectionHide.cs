/*
 * Each frame, shows or hides seven HideGroup objects from this object's world y. Entry i is active
 * while y is below its threshold and inactive otherwise, and the thresholds rise from -2.5 for
 * entry 0 to 3.1 for entry 6.
 */
using UnityEngine;

[System.Serializable]
public class CollectionHide : MonoBehaviour {

	public GameObject[] HideGroup;

	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		// HideGroup needs at least seven entries. Example: at y = 0, entries 0 to 2 (thresholds
		// -2.5, -1.5, -0.5) are off and entries 3 to 6 are on.
		if(transform.position.y < -2.5f){
			HideGroup[0].SetActive(true);
		}
		else if(transform.position.y >= -2.5f){
			HideGroup[0].SetActive(false);
		}

		if(transform.position.y < -1.5f){
			HideGroup[1].SetActive(true);
		}
		else if(transform.position.y >= -1.5f){
			HideGroup[1].SetActive(false);
		}

		if(transform.position.y < -0.5f){
			HideGroup[2].SetActive(true);
		}
		else if(transform.position.y >= -0.5f){
			HideGroup[2].SetActive(false);
		}

		if(transform.position.y < 0.35f){
			HideGroup[3].SetActive(true);
		}
		else if(transform.position.y >= 0.35f){
			HideGroup[3].SetActive(false);
		}

		if(transform.position.y < 1.3f){
			HideGroup[4].SetActive(true);
		}
		else if(transform.position.y >= 1.3f){
			HideGroup[4].SetActive(false);
		}

		if(transform.position.y < 2.2f){
			HideGroup[5].SetActive(true);
		}
		else if(transform.position.y >= 2.2f){
			HideGroup[5].SetActive(false);
		}

		if(transform.position.y < 3.1f){
			HideGroup[6].SetActive(true);
		}
		else if(transform.position.y >= 3.1f){
			HideGroup[6].SetActive(false);
		}
	}
}
