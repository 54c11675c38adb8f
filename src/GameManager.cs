/*
 * Holds an editor-assigned array of slot GUI objects; every method here is empty.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public GameObject[] SlotGui;
	
    public void  Start (){
    
      
    }
    
    public void  Update (){
    	
    	
    }
    
    public void  WeaponEquipped (){
    	
    	
    }
    
    public void  Main (){}
}
