/*
 * Stores starting player stats as public fields with defaults, such as 1000 gold and level 1; its
 * callbacks are empty.
 */
using UnityEngine;

public class PlayerData : MonoBehaviour
{
	public int Gold= 1000;
	public int Diamond= 500;
	public int PlayerHealth= 100;
	public int PlayerMana= 100;
	public int PlayerLevel= 1;
	public int PlayerDefence= 10;
	public int PlayerAttack= 100;
	
 	GameObject goldtext;
	
	public void  Awake (){
		
	}
	
    public void  Start (){
    
    }
    
    public void  Update (){
    	
    }
    
    public void  Main (){}
}
