using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Defeat on contact with the enemy: silences the sounds, shows the defeat panel and reloads.
/// </summary>
public class Goomba : MonoBehaviour
{

    public GameObject player; 
    public GameObject panelMort; 
    public GameObject mickey_mort;
    public GameObject audioManager; 
    public GameObject son;
    public bool sondejajoue;
    public AudioSource audioSource; 
    public AudioClip sound;

   
    void OnTriggerEnter2D(Collider2D col)//quand un objet entre dans la zone
    {
        StartCoroutine(Mort(0));//on lance la coroutine
    }

    /// <summary>
    /// The delay argument is never read; the wait is always 5 seconds.
    /// </summary>
    IEnumerator Mort(float delay) //coroutine
    {
        son.SetActive(false); //desactive le son de la bete
        // Destroys the music object, so later references to it in this scene are null.
        Destroy(audioManager); //desactive le fond sonor
        mickey_mort.SetActive(true); //active le son de mort
        panelMort.SetActive(true); //active le panelMort
        // Moves 100 units along the player's own up axis, putting the player out of view without
        // deactivating it.
        player.transform.position = player.transform.TransformPoint(Vector3.up * 100); //envoie le joueur hors de l'ecran
        // PlayOneShot lets this clip overlap any clip the source is already playing.
        audioSource.PlayOneShot(sound); //joue le son de la defaite
        yield return new WaitForSeconds(5); //attend et recharge la scene 
        SceneManager.LoadScene("SceneMitarix");
    }
}
