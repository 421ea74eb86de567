/*
 * Touching an object tagged fond1 starts a ten-second effect: it shows autreObjet, hides champi,
 * swaps the sons music for sonchampi, and slows and reverses the player. Update counts the timer
 * down only while fond2 is set. When the timer runs out, it undoes the swap, puts the player's
 * speed back to 5 and resets the timer for the next entry.
 */
using UnityEngine;

public class ChagementFond2 : MonoBehaviour
{
    public GameObject autreObjet;
    
    public GameObject sonchampi;
    public GameObject sons;
    public GameObject champi;

     public float chronometre;
    
     private bool fond2 = false;

    public GameObject player;

    void Start()
    {
        chronometre = 10f;
    }

    void Update()
    {
        if(fond2)
        {
            chronometre -= Time.deltaTime;
            if(chronometre <= 0)
            {
                autreObjet.SetActive(false);
                sons.SetActive(true);
                sonchampi.SetActive(false);
                player.GetComponent<PlayerMovement>().Inversion();
                player.GetComponent<PlayerMovement>().speed = 5f; 
                fond2 = false;
                chronometre = 10f;
            }
        }
    }


    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("fond1"))
        {
            autreObjet.SetActive(true);
            champi.SetActive(false);
            fond2 = true;
            sons.SetActive(false);
            sonchampi.SetActive(true);
            player.GetComponent<PlayerMovement>().Ralentir();
            // Ralentir sets speed to 2 and Inversion negates it, giving -2, so horizontal input
            // moves the player the opposite way.
            player.GetComponent<PlayerMovement>().Inversion();
        }
    }
}
