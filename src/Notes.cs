/*
 * Holds an editable text field, test, for writing notes in the editor.
 */
using System;
using UnityEngine;


public class Notes : MonoBehaviour
{
	public String test= "You can write anything here as notes";
	
    public void  Main (){}
}
