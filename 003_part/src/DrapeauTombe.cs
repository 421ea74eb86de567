/*
 * When the player reaches the flag, this plays the flag animation, snaps the player to a fixed
 * spot and stops its movement. A timed victory sequence then shows the win screen and its sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DrapeauTombe : MonoBehaviour
{
    public Animator anim;
    public GameObject son;
    public GameObject sonwin ;
    public Animator mickey;
    public GameObject win;
    public GameObject sonuiWin;
    
    
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            anim.Play("drapeautombe");
            mickey.Play("idle");
            other.transform.position = new Vector3(144.04f, -2.85f, 0);
            other.GetComponent<PlayerMovement>().StopMickey();
            son.SetActive(false);
            StartCoroutine(Victoire());

        }

    }

    /// <summary>
    /// Both waits use real time, so the 0.6 s and 1 s steps are counted whatever Time.timeScale is.
    /// </summary>
    IEnumerator Victoire()
    {
        sonwin.SetActive(true);
       
        yield return new WaitForSecondsRealtime(0.6f);
        mickey.Play("mort_brique");
        yield return new WaitForSecondsRealtime(1f);
        win.SetActive(true);
        son.SetActive(false);
        sonuiWin.SetActive(true);
    }
}
