/*
 * Records three die faces one call at a time, shows each face on a slot, and once the third
 * arrives sorts the set into a triple, a pair or neither, plays a combine and particle effect, and
 * reports a result code to RollButton. RecordDice counts calls in dicecounted. After the first and
 * second faces it starts rollbutton.doneRoll. After the third it resets the count and starts
 * ResetGuiImage and ComboReading side by side. Update runs the animations through the fading,
 * combine, detach and particleshrink flags, each cleared once its target is reached. Start must
 * run before RecordDice because it looks up the RollButton.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class RollCount : MonoBehaviour
{
    public AudioClip soundfx01;
    public int testnumber;
    public bool dicecombo;
    /// <summary>
    /// How many faces of the current set have been recorded: 0, 1 or 2 between calls, because the
    /// third call sets it back to 0.
    /// </summary>
    public int dicecounted;
    /// <summary>
    /// DiceNumber01 to DiceNumber03 keep their faces after the count resets, and ComboReading
    /// compares them.
    /// </summary>
    public int DiceNumber01;
    public int DiceNumber02;
    public int DiceNumber03;
    /// <summary>
    /// Face n uses DiceIcon[n - 1], so faces 1 to 6 use indexes 0 to 5. ResetGuiImage also reads
    /// index 6.
    /// </summary>
    public Texture[] DiceIcon;
    /// <summary>
    /// Elements 0 to 2 mark where each die is shown. Element 3 is a highlight that RecordDice moves
    /// onto one of them and Update fades, so all four need a guiTexture.
    /// </summary>
    public GameObject[] DiceObjectIcon;
    /// <summary>
    /// Three slots whose textures show the faces. Only slots 0 and 2 move, in opposite directions,
    /// during the combine and detach animations.
    /// </summary>
    public GameObject[] DiceObjectSlot;
    /// <summary>
    /// Template copied once for each pair or triple. particleshrink deactivates the template
    /// itself, not the copies.
    /// </summary>
    public GameObject ComboParticle;
    public GameObject ComboParticlePos;
    /// <summary>
    /// Emitter whose maxSize grows while combining and whose maxEnergy is run down by
    /// particleshrink and restored by ResetGuiImage.
    /// </summary>
    public GameObject ParticleLine;
    private RollButton rollbutton;
    private bool fading;
    private bool combine;
    private bool detach;
    private bool particleshrink;

    public virtual void Start()
    {
        // If no object is named "ButtonRoll", Find returns null and this line throws. Then every
        // later use of rollbutton fails too.
        this.rollbutton = ((RollButton)GameObject.Find("ButtonRoll").GetComponent("RollButton"));
    }

    public virtual void Update()
    {
        if (this.fading)
        {
            Color color = this.DiceObjectIcon[3].guiTexture.color;
            // Alpha falls by 0.5 per second, so from the 0.75 that RecordDice sets it reaches zero
            // in about 1.5 seconds.
            color.a = this.DiceObjectIcon[3].guiTexture.color.a - Time.deltaTime / 2;
            this.DiceObjectIcon[3].guiTexture.color = color;
            // Fading ends once the alpha reaches or passes zero.
            if (this.DiceObjectIcon[3].guiTexture.color.a <= 0)
            {
                this.fading = false;
            }
        }
        // Slot 0 moves down and slot 2 moves up at one world unit per second, while the line's
        // maxSize grows by 5 per second. Example: with an unscaled parent, slot 0 going from its
        // resting local y of 3.27 to 1.98 takes about 1.29 seconds.
        if (this.combine)
        {
            Vector3 position = this.DiceObjectSlot[0].transform.position;
            position.y = this.DiceObjectSlot[0].transform.position.y - Time.deltaTime;
            this.DiceObjectSlot[0].transform.position = position;
            Vector3 position2 = this.DiceObjectSlot[2].transform.position;
            position2.y = this.DiceObjectSlot[2].transform.position.y + Time.deltaTime;
            this.DiceObjectSlot[2].transform.position = position2;
            this.ParticleLine.particleEmitter.maxSize = this.ParticleLine.particleEmitter.maxSize + Time.deltaTime * 5f;
            // Only slot 0 is tested. Both slots are snapped to 1.98 so they end level even when
            // the last frame's step overshoots.
            if (this.DiceObjectSlot[0].transform.localPosition.y <= 1.98f)
            {
                Vector3 localPosition = this.DiceObjectSlot[0].transform.localPosition;
                localPosition.y = 1.98f;
                this.DiceObjectSlot[0].transform.localPosition = localPosition;
                Vector3 localPosition2 = this.DiceObjectSlot[2].transform.localPosition;
                localPosition2.y = 1.98f;
                this.DiceObjectSlot[2].transform.localPosition = localPosition2;
                this.ParticleLine.particleEmitter.maxSize = 10;
                this.combine = false;
            }
        }
        // The reverse of combine: slot 0 rises and slot 2 falls until slot 0 passes local y 3.5.
        // Then both snap to the resting heights of 3.27 and 0.73 that ResetGuiImage also uses, and
        // the emitter gets back a maxSize of 2 and a maxEnergy of 3.
        if (this.detach)
        {
            Vector3 position3 = this.DiceObjectSlot[0].transform.position;
            position3.y = this.DiceObjectSlot[0].transform.position.y + Time.deltaTime;
            this.DiceObjectSlot[0].transform.position = position3;
            Vector3 position4 = this.DiceObjectSlot[2].transform.position;
            position4.y = this.DiceObjectSlot[2].transform.position.y - Time.deltaTime;
            this.DiceObjectSlot[2].transform.position = position4;
            if (this.DiceObjectSlot[0].transform.localPosition.y >= 3.5f)
            {
                Vector3 localPosition3 = this.DiceObjectSlot[0].transform.localPosition;
                localPosition3.y = 3.27f;
                this.DiceObjectSlot[0].transform.localPosition = localPosition3;
                Vector3 localPosition4 = this.DiceObjectSlot[2].transform.localPosition;
                localPosition4.y = 0.73f;
                this.DiceObjectSlot[2].transform.localPosition = localPosition4;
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
            if (this.ParticleLine.particleEmitter.maxEnergy <= 0)
            {
                this.ParticleLine.particleEmitter.maxEnergy = 0;
                this.ComboParticle.SetActive(false);
                this.particleshrink = false;
            }
        }
    }

    /// <summary>
    /// n is the face to record. It indexes DiceIcon as n - 1, so n of 0 or below, or past the
    /// array's length, throws before the count can be used. Each call fills the next slot, and the
    /// third call finishes the set.
    /// </summary>
    public virtual void RecordDice(int n)
    {
        this.dicecounted++;
        if (this.dicecounted == 1)
        {
            this.DiceNumber01 = n;
            this.DiceObjectSlot[0].renderer.material.SetTexture("_MainTex", this.DiceIcon[n - 1]);
            // Moves highlight icon 3 onto icon 0's x and y, then sets it to 0.75 alpha so Update
            // can fade it out.
            Vector3 position = this.DiceObjectIcon[3].transform.position;
            position.x = this.DiceObjectIcon[0].transform.position.x;
            this.DiceObjectIcon[3].transform.position = position;
            Vector3 position2 = this.DiceObjectIcon[3].transform.position;
            position2.y = this.DiceObjectIcon[0].transform.position.y;
            this.DiceObjectIcon[3].transform.position = position2;
            Color color = this.DiceObjectIcon[3].guiTexture.color;
            color.a = 0.75f;
            this.DiceObjectIcon[3].guiTexture.color = color;
            this.fading = true;
            // The RollButton coroutine is started on this component, so it runs under this
            // object's lifetime rather than RollButton's.
            this.StartCoroutine(this.rollbutton.doneRoll());
        }
        else
        {
            if (this.dicecounted == 2)
            {
                this.DiceNumber02 = n;
                this.DiceObjectSlot[1].renderer.material.SetTexture("_MainTex", this.DiceIcon[n - 1]);
                // Same as the first face, but the highlight goes to icon 1 and the texture to slot
                // 1.
                Vector3 position3 = this.DiceObjectIcon[3].transform.position;
                position3.x = this.DiceObjectIcon[1].transform.position.x;
                this.DiceObjectIcon[3].transform.position = position3;
                Vector3 position4 = this.DiceObjectIcon[3].transform.position;
                position4.y = this.DiceObjectIcon[1].transform.position.y;
                this.DiceObjectIcon[3].transform.position = position4;
                Color color3 = this.DiceObjectIcon[3].guiTexture.color;
                color3.a = 0.75f;
                this.DiceObjectIcon[3].guiTexture.color = color3;
                this.fading = true;
                this.StartCoroutine(this.rollbutton.doneRoll());
            }
            else
            {
                if (this.dicecounted == 3)
                {
                    this.DiceNumber03 = n;
                    this.DiceObjectSlot[2].renderer.material.SetTexture("_MainTex", this.DiceIcon[n - 1]);
                    // Same steps for the third face, using icon 2 and slot 2.
                    Vector3 position5 = this.DiceObjectIcon[3].transform.position;
                    position5.x = this.DiceObjectIcon[2].transform.position.x;
                    this.DiceObjectIcon[3].transform.position = position5;
                    Vector3 position6 = this.DiceObjectIcon[3].transform.position;
                    position6.y = this.DiceObjectIcon[2].transform.position.y;
                    this.DiceObjectIcon[3].transform.position = position6;
                    Color color5 = this.DiceObjectIcon[3].guiTexture.color;
                    color5.a = 0.75f;
                    this.DiceObjectIcon[3].guiTexture.color = color5;
                    this.fading = true;
                    // The count is reset before the coroutines start, so the next RecordDice
                    // begins a new set. The three DiceNumber values remain for ComboReading.
                    this.dicecounted = 0;
                    // The third face does not call doneRoll here. ComboReading makes that call
                    // only when no pair or triple is found.
                    this.StartCoroutine(this.ResetGuiImage());
                    // ComboReading compares the faces before its first yield, so the branch is
                    // chosen at this call and later RecordDice calls cannot change it.
                    this.StartCoroutine(this.ComboReading());
                }
            }
        }
        Debug.Log("recording dice");
    }

    /// <summary>
    /// Tests triples of 1 to 6 first and reports codes 1 to 6. Then it tests pairs by position:
    /// first and second give code 7, second and third give 8, first and third give 9. Triples must
    /// come first because a triple also passes the first pair test. Examples: 4,4,4 gives 4; 3,3,5
    /// gives 7; 2,5,2 gives 9. Each match starts combine, spawns a particle clone, waits 2 seconds
    /// and then calls dicedoneRoll with its code.
    /// </summary>
    public virtual IEnumerator ComboReading()
    {
        if (this.DiceNumber01 == 1 && this.DiceNumber02 == 1 && this.DiceNumber03 == 1)
        {
            this.combine = true;
            // The clone is placed at ComboParticlePos and then moved under the same parent.
            // Setting transform.parent keeps its world position. Instantiate copies the template's
            // active state, and the template may have been deactivated by particleshrink, so the
            // clone is activated explicitly.
            GameObject clone = (GameObject)UnityEngine.Object.Instantiate(this.ComboParticle, this.ComboParticlePos.transform.position, this.ComboParticlePos.transform.rotation);
            clone.transform.parent = this.ComboParticlePos.transform.parent;
            clone.SetActive(true);
            // The 2-second wait overlaps the combine movement and the first 3 seconds of
            // ResetGuiImage, so the code is reported after the slots have met.
            yield return new WaitForSeconds(2f);
            this.rollbutton.dicedoneRoll(1);
            Debug.Log("triple 1");
        }
        else
        {
            if (this.DiceNumber01 == 2 && this.DiceNumber02 == 2 && this.DiceNumber03 == 2)
            {
                this.combine = true;
                GameObject clone = (GameObject)UnityEngine.Object.Instantiate(this.ComboParticle, this.ComboParticlePos.transform.position, this.ComboParticlePos.transform.rotation);
                clone.transform.parent = this.ComboParticlePos.transform.parent;
                clone.SetActive(true);
                yield return new WaitForSeconds(2f);
                this.rollbutton.dicedoneRoll(2);
                Debug.Log("triple 2");
            }
            else
            {
                if (this.DiceNumber01 == 3 && this.DiceNumber02 == 3 && this.DiceNumber03 == 3)
                {
                    this.combine = true;
                    GameObject clone = (GameObject)UnityEngine.Object.Instantiate(this.ComboParticle, this.ComboParticlePos.transform.position, this.ComboParticlePos.transform.rotation);
                    clone.transform.parent = this.ComboParticlePos.transform.parent;
                    clone.SetActive(true);
                    yield return new WaitForSeconds(2f);
                    this.rollbutton.dicedoneRoll(3);
                    // Only this branch waits 2 more seconds after reporting, which delays its log
                    // line.
                    yield return new WaitForSeconds(2f);
                    Debug.Log("triple 3");
                }
                else
                {
                    if (this.DiceNumber01 == 4 && this.DiceNumber02 == 4 && this.DiceNumber03 == 4)
                    {
                        this.combine = true;
                        GameObject clone = (GameObject)UnityEngine.Object.Instantiate(this.ComboParticle, this.ComboParticlePos.transform.position, this.ComboParticlePos.transform.rotation);
                        clone.transform.parent = this.ComboParticlePos.transform.parent;
                        clone.SetActive(true);
                        yield return new WaitForSeconds(2f);
                        this.rollbutton.dicedoneRoll(4);
                        Debug.Log("triple 4");
                    }
                    else
                    {
                        if (this.DiceNumber01 == 5 && this.DiceNumber02 == 5 && this.DiceNumber03 == 5)
                        {
                            this.combine = true;
                            GameObject clone = (GameObject)UnityEngine.Object.Instantiate(this.ComboParticle, this.ComboParticlePos.transform.position, this.ComboParticlePos.transform.rotation);
                            clone.transform.parent = this.ComboParticlePos.transform.parent;
                            clone.SetActive(true);
                            yield return new WaitForSeconds(2f);
                            this.rollbutton.dicedoneRoll(5);
                            Debug.Log("triple 5");
                        }
                        else
                        {
                            if (this.DiceNumber01 == 6 && this.DiceNumber02 == 6 && this.DiceNumber03 == 6)
                            {
                                this.combine = true;
                                GameObject clone = (GameObject)UnityEngine.Object.Instantiate(this.ComboParticle, this.ComboParticlePos.transform.position, this.ComboParticlePos.transform.rotation);
                                clone.transform.parent = this.ComboParticlePos.transform.parent;
                                clone.SetActive(true);
                                yield return new WaitForSeconds(2f);
                                this.rollbutton.dicedoneRoll(6);
                                Debug.Log("triple 6");
                            }
                            else
                            {
                                // With the triples of faces 1 to 6 already excluded, the pair
                                // tests below mean exactly two faces match.
                                if (this.DiceNumber01 == this.DiceNumber02)
                                {
                                    this.combine = true;
                                    GameObject clone = (GameObject)UnityEngine.Object.Instantiate(this.ComboParticle, this.ComboParticlePos.transform.position, this.ComboParticlePos.transform.rotation);
                                    clone.transform.parent = this.ComboParticlePos.transform.parent;
                                    clone.SetActive(true);
                                    yield return new WaitForSeconds(2f);
                                    this.rollbutton.dicedoneRoll(7);
                                    Debug.Log("Double 1 front");
                                }
                                else
                                {
                                    if (this.DiceNumber02 == this.DiceNumber03)
                                    {
                                        this.combine = true;
                                        GameObject clone = (GameObject)UnityEngine.Object.Instantiate(this.ComboParticle, this.ComboParticlePos.transform.position, this.ComboParticlePos.transform.rotation);
                                        clone.transform.parent = this.ComboParticlePos.transform.parent;
                                        clone.SetActive(true);
                                        yield return new WaitForSeconds(2f);
                                        this.rollbutton.dicedoneRoll(8);
                                        Debug.Log("Double 2 back");
                                    }
                                    else
                                    {
                                        if (this.DiceNumber01 == this.DiceNumber03)
                                        {
                                            this.combine = true;
                                            GameObject clone = (GameObject)UnityEngine.Object.Instantiate(this.ComboParticle, this.ComboParticlePos.transform.position, this.ComboParticlePos.transform.rotation);
                                            clone.transform.parent = this.ComboParticlePos.transform.parent;
                                            clone.SetActive(true);
                                            yield return new WaitForSeconds(2f);
                                            this.rollbutton.dicedoneRoll(9);
                                            Debug.Log("Double 3 pillar");
                                        }
                                        else
                                        {
                                            // No pair and no triple: the same doneRoll call the
                                            // first and second faces make, with no particle or
                                            // combine.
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
        // maxEnergy falls from 3 at one per second, so the shrink ends about 3 seconds into the
        // following 5-second wait.
        this.particleshrink = true;
        yield return new WaitForSeconds(5f);
        // About 8 seconds after the third face, the slots are put back at their resting heights,
        // which also undoes where combine left them at 1.98.
        Vector3 localPosition = this.DiceObjectSlot[0].transform.localPosition;
        localPosition.y = 3.27f;
        this.DiceObjectSlot[0].transform.localPosition = localPosition;
        Vector3 localPosition2 = this.DiceObjectSlot[2].transform.localPosition;
        localPosition2.y = 0.73f;
        this.DiceObjectSlot[2].transform.localPosition = localPosition2;
        this.ParticleLine.particleEmitter.maxEnergy = 3;
    }

    public virtual void Main()
    {
    }
}
