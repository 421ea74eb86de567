/*
 * Entering the trigger plays boxdefin, sets chrono to 15 at 1 s, then plays anim_champi at 21 s
 * and sets champiok at 22 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class boxsurprisechampi : MonoBehaviour
{
    public Animator anim;
    public Animator champi;
    public bool champiok = false;
    public float chrono;
    /// <summary>
    /// Any collider, on each entry, starts another overlapping sequence.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        StartCoroutine(AnimationChampi());
        IEnumerator AnimationChampi()
        {
        yield return new WaitForSeconds(0);
        anim.Play("boxdefin");
        yield return new WaitForSeconds(1);
        chrono = 15f;
        yield return new WaitForSeconds(20);
        champi.Play("anim_champi");
        yield return new WaitForSeconds(1);
        champiok = true;
        

        }
    }

 }
