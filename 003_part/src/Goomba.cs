/*
 * On contact with the player, this plays a hit sound, throws the player upward through
 * PlayerMovement.ejectionJoueur, and starts a one-second scaled wait. After the wait, mortUI shows
 * the death panel and death sprite and turns off the music object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Goomba : MonoBehaviour
{
    public GameObject player;
    
    public GameObject panelMort;
    public GameObject mickey_mort;
    public GameObject audioManager;

    
    public GameObject son ;
    public bool sondejajoue;


    public AudioSource audioSource;
    public AudioClip sound;
    
     /// <summary>
     /// Once mortUI sets sondejajoue, audioManager is switched off again on every physics step
     /// after being enabled for the hit sound.
     /// </summary>
     void FixedUpdate()
    {
        if (sondejajoue)
        {
            audioManager.SetActive(false);
        }
    }

    
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            audioManager.SetActive(true);
            audioSource.PlayOneShot(sound);

            player.GetComponent<PlayerMovement>().ejectionJoueur();
            mortEjection();
        }
        
        
    }

    private void mortEjection()
    {
        StartCoroutine(mortUI(1f)); 
    }

    private IEnumerator mortUI(float delay)
    {
        yield return new WaitForSeconds(delay);
        panelMort.SetActive(true);
        mickey_mort.SetActive(true);
        sondejajoue = true;
        son.SetActive(false);
        
    }

  
}
