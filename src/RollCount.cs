using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Tracks one round of three rolls. Each roll fills the next slot, and after the third the values
/// are checked for a combo.
/// </summary>
[Serializable]
public class RollCount : MonoBehaviour
{
    public AudioClip soundfx01;
    public int testnumber;
    public bool dicecombo;
    public int dicecounted;
    public int DiceNumber01;
    public int DiceNumber02;
    public int DiceNumber03;
    public Texture[] DiceIcon;
    public GameObject[] DiceObjectIcon;
    public GameObject[] DiceObjectSlot;
    public GameObject ComboParticle;
    public GameObject ComboParticlePos;
    public GameObject ParticleLine;
    private RollButton rollbutton;
    private bool fading;
    private bool combine;
    private bool detach;
    private bool particleshrink;

    public virtual void Start()
    {
        // The scene must contain an object named "ButtonRoll" that carries a RollButton component,
        // or later calls on rollbutton throw.
        this.rollbutton = ((RollButton)GameObject.Find("ButtonRoll").GetComponent("RollButton"));
    }

    public virtual void Update()
    {
        // DiceObjectIcon[3] is the marker over the current slot. Its alpha drops 0.5 per second,
        // so the 0.75 set in RecordDice takes 1.5 seconds to reach zero.
        if (this.fading)
        {
            float a = this.DiceObjectIcon[3].guiTexture.color.a - Time.deltaTime / 2;
            Color color = this.DiceObjectIcon[3].guiTexture.color;
            float a2;
            color.a = (a2 = a);
            Color color2;
            this.DiceObjectIcon[3].guiTexture.color = (color2 = color);
            // Fading ends once the alpha reaches or passes zero.
            bool flag = this.DiceObjectIcon[3].guiTexture.color.a <= 0;
            if (flag)
            {
                this.fading = false;
            }
        }
        // Moves slot 0 down and slot 2 up at one unit per second while the line particles grow by
        // 5 per second. It stops once slot 0 reaches local y 1.98.
        if (this.combine)
        {
            float y = this.DiceObjectSlot[0].transform.position.y - Time.deltaTime;
            Vector3 position = this.DiceObjectSlot[0].transform.position;
            float y2;
            position.y = (y2 = y);
            Vector3 vector;
            this.DiceObjectSlot[0].transform.position = (vector = position);
            float y3 = this.DiceObjectSlot[2].transform.position.y + Time.deltaTime;
            Vector3 position2 = this.DiceObjectSlot[2].transform.position;
            float y4;
            position2.y = (y4 = y3);
            Vector3 vector2;
            this.DiceObjectSlot[2].transform.position = (vector2 = position2);
            this.ParticleLine.particleEmitter.maxSize = this.ParticleLine.particleEmitter.maxSize + Time.deltaTime * 5f;
            // Both slots are snapped to 1.98 and maxSize is fixed at 10, so overshoot from a long
            // frame never shows.
            bool flag2 = this.DiceObjectSlot[0].transform.localPosition.y <= 1.98f;
            if (flag2)
            {
                float y5 = 1.98f;
                Vector3 localPosition = this.DiceObjectSlot[0].transform.localPosition;
                float y6;
                localPosition.y = (y6 = y5);
                Vector3 vector3;
                this.DiceObjectSlot[0].transform.localPosition = (vector3 = localPosition);
                float y7 = 1.98f;
                Vector3 localPosition2 = this.DiceObjectSlot[2].transform.localPosition;
                float y8;
                localPosition2.y = (y8 = y7);
                Vector3 vector4;
                this.DiceObjectSlot[2].transform.localPosition = (vector4 = localPosition2);
                this.ParticleLine.particleEmitter.maxSize = 10;
                this.combine = false;
            }
        }
        // Reverses combine: slots 0 and 2 move apart until slot 0 reaches local y 3.5. They are
        // then set to 3.27 and 0.73, the same heights ResetGuiImage restores.
        if (this.detach)
        {
            float y9 = this.DiceObjectSlot[0].transform.position.y + Time.deltaTime;
            Vector3 position3 = this.DiceObjectSlot[0].transform.position;
            float y10;
            position3.y = (y10 = y9);
            Vector3 vector5;
            this.DiceObjectSlot[0].transform.position = (vector5 = position3);
            float y11 = this.DiceObjectSlot[2].transform.position.y - Time.deltaTime;
            Vector3 position4 = this.DiceObjectSlot[2].transform.position;
            float y12;
            position4.y = (y12 = y11);
            Vector3 vector6;
            this.DiceObjectSlot[2].transform.position = (vector6 = position4);
            // The test is at 3.5, but the snap is to 3.27, so slot 0 jumps back down by 0.23 when
            // the move ends.
            bool flag3 = this.DiceObjectSlot[0].transform.localPosition.y >= 3.5f;
            if (flag3)
            {
                float y13 = 3.27f;
                Vector3 localPosition3 = this.DiceObjectSlot[0].transform.localPosition;
                float y14;
                localPosition3.y = (y14 = y13);
                Vector3 vector7;
                this.DiceObjectSlot[0].transform.localPosition = (vector7 = localPosition3);
                float y15 = 0.73f;
                Vector3 localPosition4 = this.DiceObjectSlot[2].transform.localPosition;
                float y16;
                localPosition4.y = (y16 = y15);
                Vector3 vector8;
                this.DiceObjectSlot[2].transform.localPosition = (vector8 = localPosition4);
                this.ParticleLine.particleEmitter.maxSize = 2;
                this.ParticleLine.particleEmitter.maxEnergy = 3;
                this.detach = false;
            }
        }
        // maxEnergy falls by one per second. When it reaches zero the ComboParticle template is
        // deactivated and the shrink ends; ResetGuiImage gives the line its energy back.
        if (this.particleshrink)
        {
            this.ParticleLine.particleEmitter.maxEnergy = this.ParticleLine.particleEmitter.maxEnergy - Time.deltaTime;
            bool flag4 = this.ParticleLine.particleEmitter.maxEnergy <= 0;
            if (flag4)
            {
                this.ParticleLine.particleEmitter.maxEnergy = 0;
                this.ComboParticle.SetActive(false);
                this.particleshrink = false;
            }
        }
    }

    /// <summary>
    /// n is a die face from 1 to 6 and picks DiceIcon[n - 1]. A value outside that range throws
    /// IndexOutOfRange. dicecounted chooses the slot: 1, 2 or 3.
    /// </summary>
    public virtual void RecordDice(int n)
    {
        this.dicecounted++;
        bool flag = this.dicecounted == 1;
        if (flag)
        {
            this.DiceNumber01 = n;
            this.DiceObjectSlot[0].renderer.material.SetTexture("_MainTex", this.DiceIcon[n - 1]);
            // The marker is moved onto the icon for this slot and set to 0.75 alpha, so that
            // Update can fade it out.
            float x = this.DiceObjectIcon[0].transform.position.x;
            Vector3 position = this.DiceObjectIcon[3].transform.position;
            float x2;
            position.x = (x2 = x);
            Vector3 vector;
            this.DiceObjectIcon[3].transform.position = (vector = position);
            float y = this.DiceObjectIcon[0].transform.position.y;
            Vector3 position2 = this.DiceObjectIcon[3].transform.position;
            float y2;
            position2.y = (y2 = y);
            Vector3 vector2;
            this.DiceObjectIcon[3].transform.position = (vector2 = position2);
            float a = 0.75f;
            Color color = this.DiceObjectIcon[3].guiTexture.color;
            float a2;
            color.a = (a2 = a);
            Color color2;
            this.DiceObjectIcon[3].guiTexture.color = (color2 = color);
            this.fading = true;
            // After the first and second rolls, control goes back to the roll button. The third
            // roll instead starts the reset and the combo check.
            this.StartCoroutine(this.rollbutton.doneRoll());
        }
        else
        {
            bool flag2 = this.dicecounted == 2;
            if (flag2)
            {
                this.DiceNumber02 = n;
                this.DiceObjectSlot[1].renderer.material.SetTexture("_MainTex", this.DiceIcon[n - 1]);
                float x3 = this.DiceObjectIcon[1].transform.position.x;
                Vector3 position3 = this.DiceObjectIcon[3].transform.position;
                float x4;
                position3.x = (x4 = x3);
                Vector3 vector3;
                this.DiceObjectIcon[3].transform.position = (vector3 = position3);
                float y3 = this.DiceObjectIcon[1].transform.position.y;
                Vector3 position4 = this.DiceObjectIcon[3].transform.position;
                float y4;
                position4.y = (y4 = y3);
                Vector3 vector4;
                this.DiceObjectIcon[3].transform.position = (vector4 = position4);
                float a3 = 0.75f;
                Color color3 = this.DiceObjectIcon[3].guiTexture.color;
                float a4;
                color3.a = (a4 = a3);
                Color color4;
                this.DiceObjectIcon[3].guiTexture.color = (color4 = color3);
                this.fading = true;
                this.StartCoroutine(this.rollbutton.doneRoll());
            }
            else
            {
                bool flag3 = this.dicecounted == 3;
                if (flag3)
                {
                    this.DiceNumber03 = n;
                    this.DiceObjectSlot[2].renderer.material.SetTexture("_MainTex", this.DiceIcon[n - 1]);
                    float x5 = this.DiceObjectIcon[2].transform.position.x;
                    Vector3 position5 = this.DiceObjectIcon[3].transform.position;
                    float x6;
                    position5.x = (x6 = x5);
                    Vector3 vector5;
                    this.DiceObjectIcon[3].transform.position = (vector5 = position5);
                    float y5 = this.DiceObjectIcon[2].transform.position.y;
                    Vector3 position6 = this.DiceObjectIcon[3].transform.position;
                    float y6;
                    position6.y = (y6 = y5);
                    Vector3 vector6;
                    this.DiceObjectIcon[3].transform.position = (vector6 = position6);
                    float a5 = 0.75f;
                    Color color5 = this.DiceObjectIcon[3].guiTexture.color;
                    float a6;
                    color5.a = (a6 = a5);
                    Color color6;
                    this.DiceObjectIcon[3].guiTexture.color = (color6 = color5);
                    this.fading = true;
                    // The count is reset before the coroutines start, so the next RecordDice call
                    // begins a new round in slot 0.
                    this.dicecounted = 0;
                    this.StartCoroutine(this.ResetGuiImage());
                    this.StartCoroutine(this.ComboReading());
                }
            }
        }
        Debug.Log("recording dice");
    }

    /// <summary>
    /// Checks triples before pairs, so three equal dice never count as a pair. Triples of face k
    /// pay code k (1 to 6). Pairs pay 7 for slots 0 and 1, 8 for slots 1 and 2, and 9 for slots 0
    /// and 2. With no match, the roll button is told to continue without a payout.
    /// </summary>
    public virtual IEnumerator ComboReading()
    {
        bool flag = this.DiceNumber01 == 1 && this.DiceNumber02 == 1 && this.DiceNumber03 == 1;
        if (flag)
        {
            this.combine = true;
            GameObject gameObject = null;
            // Each combo clones ComboParticle under the parent of ComboParticlePos and shows it
            // for 2 seconds before the payout call.
            gameObject = (GameObject)UnityEngine.Object.Instantiate(this.ComboParticle, this.ComboParticlePos.transform.position, this.ComboParticlePos.transform.rotation);
            gameObject.transform.parent = this.ComboParticlePos.transform.parent;
            gameObject.SetActive(true);
            yield return new WaitForSeconds(2f);
            this.rollbutton.dicedoneRoll(1);
            Debug.Log("triple 1");
        }
        else
        {
            bool flag2 = this.DiceNumber01 == 2 && this.DiceNumber02 == 2 && this.DiceNumber03 == 2;
            if (flag2)
            {
                this.combine = true;
                GameObject gameObject2 = null;
                gameObject2 = (GameObject)UnityEngine.Object.Instantiate(this.ComboParticle, this.ComboParticlePos.transform.position, this.ComboParticlePos.transform.rotation);
                gameObject2.transform.parent = this.ComboParticlePos.transform.parent;
                gameObject2.SetActive(true);
                yield return new WaitForSeconds(2f);
                this.rollbutton.dicedoneRoll(2);
                Debug.Log("triple 2");
            }
            else
            {
                bool flag3 = this.DiceNumber01 == 3 && this.DiceNumber02 == 3 && this.DiceNumber03 == 3;
                if (flag3)
                {
                    this.combine = true;
                    GameObject gameObject3 = null;
                    gameObject3 = (GameObject)UnityEngine.Object.Instantiate(this.ComboParticle, this.ComboParticlePos.transform.position, this.ComboParticlePos.transform.rotation);
                    gameObject3.transform.parent = this.ComboParticlePos.transform.parent;
                    gameObject3.SetActive(true);
                    yield return new WaitForSeconds(2f);
                    this.rollbutton.dicedoneRoll(3);
                    // Only the triple-3 branch waits another 2 seconds after paying out.
                    yield return new WaitForSeconds(2f);
                    Debug.Log("triple 3");
                }
                else
                {
                    bool flag4 = this.DiceNumber01 == 4 && this.DiceNumber02 == 4 && this.DiceNumber03 == 4;
                    if (flag4)
                    {
                        this.combine = true;
                        GameObject gameObject4 = null;
                        gameObject4 = (GameObject)UnityEngine.Object.Instantiate(this.ComboParticle, this.ComboParticlePos.transform.position, this.ComboParticlePos.transform.rotation);
                        gameObject4.transform.parent = this.ComboParticlePos.transform.parent;
                        gameObject4.SetActive(true);
                        yield return new WaitForSeconds(2f);
                        this.rollbutton.dicedoneRoll(4);
                        Debug.Log("triple 4");
                    }
                    else
                    {
                        bool flag5 = this.DiceNumber01 == 5 && this.DiceNumber02 == 5 && this.DiceNumber03 == 5;
                        if (flag5)
                        {
                            this.combine = true;
                            GameObject gameObject5 = null;
                            gameObject5 = (GameObject)UnityEngine.Object.Instantiate(this.ComboParticle, this.ComboParticlePos.transform.position, this.ComboParticlePos.transform.rotation);
                            gameObject5.transform.parent = this.ComboParticlePos.transform.parent;
                            gameObject5.SetActive(true);
                            yield return new WaitForSeconds(2f);
                            this.rollbutton.dicedoneRoll(5);
                            Debug.Log("triple 5");
                        }
                        else
                        {
                            bool flag6 = this.DiceNumber01 == 6 && this.DiceNumber02 == 6 && this.DiceNumber03 == 6;
                            if (flag6)
                            {
                                this.combine = true;
                                GameObject gameObject6 = null;
                                gameObject6 = (GameObject)UnityEngine.Object.Instantiate(this.ComboParticle, this.ComboParticlePos.transform.position, this.ComboParticlePos.transform.rotation);
                                gameObject6.transform.parent = this.ComboParticlePos.transform.parent;
                                gameObject6.SetActive(true);
                                yield return new WaitForSeconds(2f);
                                this.rollbutton.dicedoneRoll(6);
                                Debug.Log("triple 6");
                            }
                            else
                            {
                                // Reached only when the three dice are not all equal, so at most
                                // one of the pair tests below can match.
                                bool flag7 = this.DiceNumber01 == this.DiceNumber02;
                                if (flag7)
                                {
                                    this.combine = true;
                                    GameObject gameObject7 = null;
                                    gameObject7 = (GameObject)UnityEngine.Object.Instantiate(this.ComboParticle, this.ComboParticlePos.transform.position, this.ComboParticlePos.transform.rotation);
                                    gameObject7.transform.parent = this.ComboParticlePos.transform.parent;
                                    gameObject7.SetActive(true);
                                    yield return new WaitForSeconds(2f);
                                    this.rollbutton.dicedoneRoll(7);
                                    Debug.Log("Double 1 front");
                                }
                                else
                                {
                                    bool flag8 = this.DiceNumber02 == this.DiceNumber03;
                                    if (flag8)
                                    {
                                        this.combine = true;
                                        GameObject gameObject8 = null;
                                        gameObject8 = (GameObject)UnityEngine.Object.Instantiate(this.ComboParticle, this.ComboParticlePos.transform.position, this.ComboParticlePos.transform.rotation);
                                        gameObject8.transform.parent = this.ComboParticlePos.transform.parent;
                                        gameObject8.SetActive(true);
                                        yield return new WaitForSeconds(2f);
                                        this.rollbutton.dicedoneRoll(8);
                                        Debug.Log("Double 2 back");
                                    }
                                    else
                                    {
                                        bool flag9 = this.DiceNumber01 == this.DiceNumber03;
                                        if (flag9)
                                        {
                                            this.combine = true;
                                            GameObject gameObject9 = null;
                                            gameObject9 = (GameObject)UnityEngine.Object.Instantiate(this.ComboParticle, this.ComboParticlePos.transform.position, this.ComboParticlePos.transform.rotation);
                                            gameObject9.transform.parent = this.ComboParticlePos.transform.parent;
                                            gameObject9.SetActive(true);
                                            yield return new WaitForSeconds(2f);
                                            this.rollbutton.dicedoneRoll(9);
                                            Debug.Log("Double 3 pillar");
                                        }
                                        else
                                        {
                                            this.StartCoroutine(this.rollbutton.doneRoll());
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs alongside ComboReading. After 3 seconds every slot shows DiceIcon[6], so the array
    /// needs at least seven textures, with index 6 as the blank face. The slots return to their
    /// resting heights, and the line to its energy of 3, 5 seconds after that.
    /// </summary>
    public virtual IEnumerator ResetGuiImage()
    {

        yield return new WaitForSeconds(3f);
        this.DiceObjectSlot[0].renderer.material.SetTexture("_MainTex", this.DiceIcon[6]);
        this.DiceObjectSlot[1].renderer.material.SetTexture("_MainTex", this.DiceIcon[6]);
        this.DiceObjectSlot[2].renderer.material.SetTexture("_MainTex", this.DiceIcon[6]);
        this.particleshrink = true;
        yield return new WaitForSeconds(5f);
        float y = 3.27f;
        Vector3 localPosition = this.DiceObjectSlot[0].transform.localPosition;
        float y2;
        localPosition.y = (y2 = y);
        Vector3 vector;
        this.DiceObjectSlot[0].transform.localPosition = (vector = localPosition);
        float y3 = 0.73f;
        Vector3 localPosition2 = this.DiceObjectSlot[2].transform.localPosition;
        float y4;
        localPosition2.y = (y4 = y3);
        Vector3 vector2;
        this.DiceObjectSlot[2].transform.localPosition = (vector2 = localPosition2);
        this.ParticleLine.particleEmitter.maxEnergy = 3;
    }

    public virtual void Main()
    {
    }
}
