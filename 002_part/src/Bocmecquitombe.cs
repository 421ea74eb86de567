using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Bocmecquitombe : MonoBehaviour
{
    public Animator anim;//On importe l'animator du mecquitombe
    public GameObject son;//On importe le GameObject du son
    public GameObject mecquitombe;//On importe le GameObject du mecquitombe

    void OnTriggerEnter2D(Collider2D col)//quand un objet entre dans la zone
    {
        StartCoroutine(DescenteMecquitombe());//on lance la coroutine
    }

    /// <summary>
    /// Drops the falling character one unit after 4 seconds, then hides it 2 seconds later.
    /// </summary>
    IEnumerator DescenteMecquitombe()//coroutine
    {
        yield return new WaitForSeconds(4);//je descend rapidement le mecquitombe parce que les plaques de glaces seront en feu,
                                          //je voulais le faire direct avec l'animation mais c'est moche
        mecquitombe.transform.position = mecquitombe.transform.position + new Vector3(0f, -1f, 0);//on descend le mecquitombe
        yield return new WaitForSeconds(2);//on attend deux secondes
        // Deactivating rather than destroying leaves the object available to be shown again.
        mecquitombe.SetActive(false);//on desactive le mec qui tombe
    }
}
