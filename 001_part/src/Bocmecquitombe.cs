/*
 * When any collider enters this trigger, it waits one second, plays boc_mec_du_bas, then destroys
 * son 2.5 seconds later; each entry starts another run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Bocmecquitombe : MonoBehaviour
{
    public Animator anim;
    public GameObject son;
    public GameObject mecquitombe;
    void OnTriggerEnter2D(Collider2D col)
    {
        StartCoroutine(DescenteMecquitombe());
        IEnumerator DescenteMecquitombe()
        {
        yield return new WaitForSeconds(1);
        anim.Play("boc_mec_du_bas");
        yield return new WaitForSeconds(2.5f);
        Destroy(son);
        }
    }

 }
