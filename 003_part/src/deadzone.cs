/*
 * When the player falls into this trigger, it shows the Mort2 death screen, freezes game time with
 * Time.timeScale 0, and swaps the music object for the death sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class deadzone : MonoBehaviour
{
  
    public GameObject Mort2;
    public GameObject son;
    public GameObject sonmort;

    private void OnTriggerEnter2D(Collider2D other)
    {
       
        
        if (other.gameObject.CompareTag("Player"))
        {
            Mort2.SetActive(true);
            {

                Time.timeScale = 0f; 
            son.SetActive(false);
                sonmort.SetActive(true);
            }
        }
   
    }
}
