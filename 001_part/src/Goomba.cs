/*
 * Destroys its own GameObject when any 2D collider enters its trigger, whatever that collider is.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Goomba : MonoBehaviour
{
    public GameObject player;
    public GameObject panelMort;
    public GameObject mickey_mort;
    public GameObject audioManager;
    public GameObject son;
    public bool sondejajoue = false;
    public AudioSource audioSource;
    
    public AudioClip sound;

    

    void OnTriggerEnter2D(Collider2D col)
    {
        // Destroy removes the object after the current frame ends, not instantly.
        Destroy(gameObject);
    }
 IEnumerator Delay(float delay)
    {
        while (true)
        {
        yield return new WaitForSeconds(delay);
        
        }
    } 
}
