/*
 * After half a second, places monsters, their cards and their hit texts onto three fixed slots
 * each. Three independent coroutines scan two-digit numbered names from 00 to 32. In ascending id
 * order, each moves the first three existing objects it finds onto holder positions 0, 1 and 2.
 * Each kind uses its own holder array, so each array needs as many entries as objects are found,
 * up to three.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SortingAsset : MonoBehaviour
{	
	void Start ()
	{
		StartCoroutine(DetectCha());
		StartCoroutine(DetectChaCard());
		StartCoroutine(DetectChaText());
	}

	public GameObject[] chaholder;
	public GameObject[] chacardholder;
	public GameObject[] chatextholder;

	public IEnumerator DetectCha ()
	{
		// The search runs only after this delay, so objects that appear during the first
		// half-second are still found.
		yield return new WaitForSeconds(0.5f);
		
		int nChaId = 1;
		int nChaCount = 0;
		
		// Ids 0 to 32 give 33 names, and {0:00} pads them, so 5 becomes "Monster05". If only
		// Monster03 and Monster17 exist, they go to chaholder[0] and chaholder[1], and
		// chaholder[2] is left unused.
		for (nChaId = 0; nChaId <= 32; nChaId++)
		{
		
			// GameObject.Find returns only active objects and yields null, which tests false, when
			// nothing matches.
			if(GameObject.Find(String.Format("Monster{0:00}", nChaId)))
			{
				if(nChaCount == 0)
				{
					GameObject.Find(String.Format("Monster{0:00}", nChaId)).transform.position = chaholder[0].transform.position;
					nChaCount++;
				}
				else if(nChaCount == 1)
				{
					GameObject.Find(String.Format("Monster{0:00}", nChaId)).transform.position = chaholder[1].transform.position;
					nChaCount++;
				}
				else if(nChaCount == 2)
				{
					GameObject.Find(String.Format("Monster{0:00}", nChaId)).transform.position = chaholder[2].transform.position;
					// Breaking at the third match means any later ids are left where they are.
					break;
				}
			}
		}
	}	

	public IEnumerator DetectChaCard ()
	{
		yield return new WaitForSeconds(0.5f);
		
		int nChaCardId = 1;
		int nChaCardCount = 0;
		
		for (nChaCardId = 0; nChaCardId <= 32; nChaCardId++)
		{
		
			// The matching rules for the monsters apply here, with the "MonsterCard" prefix and
			// the card holders.
			if(GameObject.Find(String.Format("MonsterCard{0:00}", nChaCardId)))
			{
				if(nChaCardCount == 0)
				{
					GameObject.Find(String.Format("MonsterCard{0:00}", nChaCardId)).transform.position = chacardholder[0].transform.position;
					nChaCardCount++;
				}
				else if(nChaCardCount == 1)
				{
					GameObject.Find(String.Format("MonsterCard{0:00}", nChaCardId)).transform.position = chacardholder[1].transform.position;
					nChaCardCount++;
				}
				else if(nChaCardCount == 2)
				{
					GameObject.Find(String.Format("MonsterCard{0:00}", nChaCardId)).transform.position = chacardholder[2].transform.position;
					break;
				}
			}
		}
	}			

	public IEnumerator DetectChaText ()
	{
		yield return new WaitForSeconds(0.5f);
		
		int nChaTextId = 1;
		int nChaTextCount = 0;
		
		for (nChaTextId = 0; nChaTextId <= 32; nChaTextId++)
		{
		
			// The matching rules for the monsters apply here, with the "textgethit" prefix and the
			// text holders.
			if(GameObject.Find(String.Format("textgethit{0:00}", nChaTextId)))
			{
				if(nChaTextCount == 0)
				{
					GameObject.Find(String.Format("textgethit{0:00}", nChaTextId)).transform.position = chatextholder[0].transform.position;
					Debug.Log("1");
					nChaTextCount++;
				}
				else if(nChaTextCount == 1)
				{
					GameObject.Find(String.Format("textgethit{0:00}", nChaTextId)).transform.position = chatextholder[1].transform.position;
					Debug.Log("2");
					nChaTextCount++;
				}
				else if(nChaTextCount == 2)
				{
					GameObject.Find(String.Format("textgethit{0:00}", nChaTextId)).transform.position = chatextholder[2].transform.position;
					Debug.Log("3");
					break;
				}
			}
		}
	}			
}
