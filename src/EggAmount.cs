/*
 * Holds five integer counts set in the inspector, with no behaviour.
 */
using System;
using UnityEngine;
[Serializable]
public class EggAmount : MonoBehaviour
{
	public int Egg01;
	public int Egg02;
	public int Egg03;
	public int Egg04;
	public int Egg05;
	public virtual void Main ()
	{
	}
}
