/*
 * When this object touches a brique-tagged collider, it plays the death animation, freezes game
 * time, and swaps the music for the death sound. Mort2 is shown after 0.7 real seconds.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.SceneManagement;
public class activanimmickey : MonoBehaviour
{


    public Animator anim;
    public GameObject Mort2;
    public GameObject son;
    public GameObject sonmort;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {


        if (other.gameObject.CompareTag("brique"))
        {

            anim.Play("mort_brique");
            anim.SetBool("isJumping", false);
            StartCoroutine(Mort());
            Time.timeScale = 0f;
            son.SetActive(false);
            sonmort.SetActive(true);


        }

    }

     IEnumerator Mort()
    {
        // A real-time wait is needed because timeScale is set to 0 right after this coroutine
        // starts.
        yield return new WaitForSecondsRealtime(0.7f);
        Mort2.SetActive(true);
    }


    
}
