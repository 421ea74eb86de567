using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class boxsurprisechampi : MonoBehaviour
{
    public Animator anim; //On importe l'animator du bloc surprise
    public Animator champi;//On importe l'animator du champi
    public bool champiok;
    public float chrono;

    void OnTriggerEnter2D(Collider2D col)//quand un objet entre dans la zone
    {
        StartCoroutine(AnimationChampi());//on lance la coroutine
    }

    /// <summary>
    /// Stops the surprise block, then one second later starts the mushroom animation.
    /// </summary>
    IEnumerator AnimationChampi()
    {
        anim.SetTrigger("SurpriseStop"); //On lance l'animation stop du bloc
        yield return new WaitForSeconds(1);//on attend 1 secondes
        // The mushroom starts only after the block's stop animation has had a second.
        champi.SetTrigger("Champi");//On lance l'animation du champi
    }
}
