/*
 * Moves the moveThis object to the point where a ray from the main camera, through the mouse
 * position, hits a collider. While the left button is held, it spawns the selected prefab there no
 * more than once every 0.1 seconds. Space and Up Arrow step the selection forward and Down Arrow
 * steps it back, wrapping around createThis, and writeThis shows the current index.
 */
using System;
using UnityEngine;

[Serializable]
public class Raycast : MonoBehaviour
{
    public virtual void Start()
    {
        this.writeThis.text = this.selected.ToString();
    }
    
    public virtual void Update()
    {
        // Each cooldown counts down only while it is positive, then stays at or just below zero
        // until it is reset.
        if (this.cooldown > 0)
            this.cooldown -= Time.deltaTime;
        if (this.changeCooldown > 0)
            this.changeCooldown -= Time.deltaTime;
        var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // When the ray hits nothing, the marker stays where it was and nothing is spawned.
        if (Physics.Raycast(ray, out this.hit))
        {
            this.moveThis.transform.position = this.hit.point;
            if (Input.GetMouseButton(0) && this.cooldown <= 0)
            {
                UnityEngine.Object.Instantiate(this.createThis[this.selected], this.moveThis.transform.position, this.moveThis.transform.rotation);
                this.cooldown = 0.1f;
            }
        }
        if (Input.GetKeyDown("space") && this.changeCooldown <= 0)
        {
            this.selected++;
            // The index wraps past the last prefab. With three prefabs, 2 goes to 0, and Down
            // Arrow takes -1 back to 2.
            if (this.selected > this.createThis.Length - 1)
                this.selected = 0;
            this.writeThis.text = this.selected.ToString();
            this.changeCooldown = 0.1f;
        }
        if (Input.GetKeyDown(KeyCode.UpArrow) && this.changeCooldown <= 0)
        {
            this.selected++;
            if (this.selected > this.createThis.Length - 1)
                this.selected = 0;
            this.writeThis.text = this.selected.ToString();
            this.changeCooldown = 0.1f;
        }
        if (Input.GetKeyDown(KeyCode.DownArrow) && this.changeCooldown <= 0)
        {
            this.selected--;
            if (this.selected < 0)
                this.selected = this.createThis.Length - 1;
            this.writeThis.text = this.selected.ToString();
            this.changeCooldown = 0.1f;
        }
    }
    
    public virtual void Main()
    {
    }
    
    public GameObject moveThis;
    
    public RaycastHit hit;
    
    public GameObject[] createThis;
    
    public float cooldown;
    
    public float changeCooldown;
    
    public int selected;
    
    public GUIText writeThis;
    
    private float rndNr;
}
