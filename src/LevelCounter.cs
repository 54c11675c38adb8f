/*
 * Builds fixed tables of levels, experience thresholds and power at Start, then logs which level
 * the inspector-set CurrentExp falls into. Nothing changes after that, because Update is empty.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelCounter : MonoBehaviour
{
    public virtual void Start()
    {
        this.Level = new int[5];
        this.ExpValue = new int[6];
        this.Power = new int[5];
        this.Level[0] = 0;
        this.Level[1] = 1;
        this.Level[2] = 2;
        this.Level[3] = 3;
        this.Level[4] = 4;
        this.ExpValue[0] = -5;
        this.ExpValue[1] = 0;
        this.ExpValue[2] = 20;
        this.ExpValue[3] = 30;
        this.ExpValue[4] = 40;
        this.ExpValue[5] = 50;
        this.Power[0] = 0;
        this.Power[1] = 10;
        this.Power[2] = 20;
        this.Power[3] = 30;
        this.Power[4] = 40;
        // i runs from 1 to 4, so ExpValue[i + 1] reaches at most index 5. For example, CurrentExp
        // 25 lies in [20, 30) and logs level 2 with power 20. A value of 50 or more logs LEVEL
        // CAPPED on each of the four passes, and a negative value logs nothing.
        var i = 1;
        while (i < this.Level.Length)
        {
            if (this.CurrentExp >= this.ExpValue[5])
                Debug.Log("LEVEL CAPPED");
            else
            {
                if (this.CurrentExp >= this.ExpValue[i] && this.CurrentExp < this.ExpValue[i + 1])
                    Debug.Log("you are now level " + this.Level[i] + " Power is " + this.Power[i]);
            }
            i++;
        }
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void Main()
    {
    }
    
    public int[] Level;
    
    public int[] ExpValue;
    
    public int CurrentExp;
    
    public int[] Power;
}
