/*
 * Renames its object in Awake. GenericUsage is applied second, so GenericName wins when both flags
 * are set.
 */
using System;
using UnityEngine;
[Serializable]
public class RenameScript : MonoBehaviour
{
	public	bool RenameBoss = true;
	public	bool GenericUsage;
	public	string GenericName;
	public virtual void Awake ()
	{
		if(RenameBoss)
			gameObject.name = "StageBoss";
		if(GenericUsage)
			gameObject.name = GenericName;
		
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void Main ()
	{
	}
	
}
