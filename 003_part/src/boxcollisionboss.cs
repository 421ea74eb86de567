/*
 * Runs the boss cutscene when the player enters. The player is snapped to a fixed spot and
 * stopped, the camera is pinned through cameraFollow.CollisionBox, the music switches to sonboss,
 * and game time is frozen. AnimationBoss plays the run and death animations on real-time waits,
 * then restores movement, music and time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class boxcollisionboss : MonoBehaviour
{

    public Animator anim;
    public Animator mickey;
    public GameObject joueur;
    
    public GameObject son;
    
    public GameObject _camera;
    private bool checkok;

    public GameObject sonboss;
    
    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.CompareTag("Player") && !checkok)
        {
            other.transform.position = new Vector3(101.3f, -2.85f, 0);

            son.SetActive(false);
            sonboss.SetActive(true);

            other.GetComponent<PlayerMovement>().StopMickey();
            _camera.GetComponent<cameraFollow>().CollisionBox();
            Time.timeScale = 0f;
            StartCoroutine(AnimationBoss());
        }

    }

    IEnumerator AnimationBoss()
    {
        yield return new WaitForSecondsRealtime(2f);
        anim.Play("runboss");
        yield return new WaitForSecondsRealtime(20f);
        anim.Play("mortboss");
        yield return new WaitForSecondsRealtime(3f);
        // Only from this point does the entry check in OnTriggerEnter2D reject the player.
        checkok = true; 
        joueur.GetComponent<PlayerMovement>().MoveMickey();
        
        son.SetActive(true);
        sonboss.SetActive(false);
        Time.timeScale = 1f;
    }
    
}
