using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class activanimmickey : MonoBehaviour
{
    public Animator anim; //On importe l'animator de Mickey
    public GameObject Mort2; //On importe le GameObject qui active le panelMort
    public GameObject son;//On importe le GameObject du son
    public GameObject sonmort;//On importe le GameObject du son de la mort

    void OnTriggerEnter2D(Collider2D col)//quand un objet entre dans la zone
    {
        StartCoroutine(RelancerNiveau());//on lance la coroutine
    }

    /// <summary>
    /// Hides the defeat panel, then reloads the level after 6 seconds.
    /// </summary>
    IEnumerator RelancerNiveau()//coroutine
    {
        Mort2.SetActive(false);//On désactive le panelMort
        yield return new WaitForSeconds(6); //on attend 6 seconde
        // This loads a different scene name than the defeat menu and Goomba reload.
        SceneManager.LoadScene("Mitarix03");//on change de scène
    }
}
