/*
 * Entering the trigger plays ActivationMonteeJeu, destroys sons after 1.5 s, then destroys yoshi
 * and sonyoshi at 3.5 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class boxnyanyoshi : MonoBehaviour
{
    public Animator anim;
    public GameObject sonyoshi;
    public GameObject yoshi;
    public GameObject sons;

    void OnTriggerEnter2D(Collider2D col)
    {
        StartCoroutine(AnimationYoshi());
        IEnumerator AnimationYoshi()
        {
        yield return new WaitForSeconds(0);
        anim.Play("ActivationMonteeJeu");
        yield return new WaitForSeconds(1.5f);
        Destroy(sons);
        yield return new WaitForSeconds(2);
        Destroy(yoshi);
        // The zero wait puts the removal of sonyoshi at least one frame after that of yoshi.
        yield return new WaitForSeconds(0);
        Destroy(sonyoshi);
        }
    }

 }
