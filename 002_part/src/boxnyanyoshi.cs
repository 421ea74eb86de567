using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class boxnyanyoshi : MonoBehaviour
{
    public Animator anim;//On importe l'animator du nyanyoshi
    public GameObject sonyoshi;//On importe le GameObject du son du nyanyoshi
    public GameObject yoshi;//On importe le GameObject du nyanyoshi
    public GameObject sons;//On importe le GameObject du son
  

    void OnTriggerEnter2D(Collider2D col)//quand un objet entre dans la zone
    {
        StartCoroutine(AnimationYoshi());//on lance la coroutine
    }

    /// <summary>
    /// Runs the yoshi sequence over 46 seconds in total: 5 stopped, 36 looping, 5 stopped again.
    /// </summary>
    IEnumerator AnimationYoshi()//coroutine
    {
        // Trigger names must match the Animator's parameters exactly or the call does nothing.
        anim.SetTrigger("NyanYoshistop");//On lance l'animation stop de nyanyoshi
        yield return new WaitForSeconds(5);//on attend 5 secondes
        anim.SetTrigger("YoshiBoucle");//On lance l'animation boucle de nyanyoshi
        yield return new WaitForSeconds(36);//on attend 36 secondes
        anim.SetTrigger("YoshiStop");//On lance l'animation stop de nyanyoshi
        yield return new WaitForSeconds(5);//on attend 5 secondes
        // Both objects are destroyed, so the sequence can run only once per scene load.
        GameObject.Destroy(yoshi);//on détruit le nyanyoshi
        GameObject.Destroy(sonyoshi);//on détruit le son de nyanyoshi
    }
}
