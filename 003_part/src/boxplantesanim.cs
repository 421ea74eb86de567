/*
 * Runs the plant cutscene when the player enters. The player is placed at a fixed point and
 * stopped, the camera is pinned through cameraFollow.CollisionBoxPlante, and time is frozen.
 * AnimationPlante then steps through the plant animations on real-time waits before releasing the
 * player and hiding the plant.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class boxplantesanim : MonoBehaviour
{

    public Animator anim;
    public GameObject plante;
    public GameObject joueur;
    private bool checkok;
    public GameObject _camera;
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player") && !checkok)
        {
            other.transform.position = new Vector3(58.7f, -2.85f, 0);

            other.GetComponent<PlayerMovement>().StopMickey();
            _camera.GetComponent<cameraFollow>().CollisionBoxPlante();
            Time.timeScale = 0f;
            StartCoroutine(AnimationPlante());
        }

    }

    IEnumerator AnimationPlante()
    {
        yield return new WaitForSecondsRealtime(2f);
        anim.Play("plantechoque");
        yield return new WaitForSecondsRealtime(0.55f);
        anim.Play("planterun");
        yield return new WaitForSecondsRealtime(2.1f);
        // From here on, the trigger ignores the player.
        checkok = true; 
        Time.timeScale = 1f;
        joueur.GetComponent<PlayerMovement>().MoveMickey();
        plante.SetActive(false);
        
    }
    
}
