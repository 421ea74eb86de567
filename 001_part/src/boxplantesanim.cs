/*
 * Entering the trigger plays Activation_Montée2, activates plante after 1 s, then deactivates
 * _camera and joueur at 2 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class boxplantesanim : MonoBehaviour
{
    public Animator anim;
    public GameObject plante;
    public GameObject joueur;
    public GameObject _camera;

    void OnTriggerEnter2D(Collider2D col)
    {
        StartCoroutine(AnimationPlante());
        IEnumerator AnimationPlante()
        {
        yield return new WaitForSeconds(0);
        anim.Play("Activation_Montée2");
        yield return new WaitForSeconds(1);
        plante.SetActive(true);
        yield return new WaitForSeconds(1);
        // Both objects are deactivated, not destroyed, so they can still be reactivated.
        _camera.SetActive(false);
        joueur.SetActive(false);

        }
    }

 }
