/*
 * On the first player contact, this shows the yoshi object, plays its appearance animation, and
 * swaps the normal music for sonyoshi. After 5.4 seconds, PlayNextAnimation hides yoshi and
 * switches the music back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class boxnyanyoshi : MonoBehaviour
{
    public Animator anim;
    public GameObject sonyoshi;
    public GameObject yoshi ;
    
    public GameObject sons;
    private bool nb_yoshi;
    void Start()
    {
        anim = GetComponent<Animator>();
        nb_yoshi = true;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player") && nb_yoshi)
        {
                yoshi.SetActive(true);
                sons.SetActive(false);
                sonyoshi.SetActive(true);
                
                
                anim.Play("apparitionyoshi");
                StartCoroutine(PlayNextAnimation());
                // Clearing nb_yoshi makes later contacts do nothing.
                nb_yoshi = false;
        }
    }

    IEnumerator PlayNextAnimation()
    {
        // This is a scaled wait, so it stretches if Time.timeScale is lowered.
        yield return new WaitForSeconds(5.4f);
        yoshi.SetActive(false);
        sons.SetActive(true);
        sonyoshi.SetActive(false);
        
    }

   
}
