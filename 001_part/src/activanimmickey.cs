/*
 * On Start it plays Mickey_jumpzone, activates Mort2 after 2 s, destroys son at 3 s and destroys
 * sonmort at 4 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class activanimmickey : MonoBehaviour
{
    public Animator anim;
    public GameObject Mort2;
    public GameObject son;
    public GameObject sonmort;
    void Start()
    {
        StartCoroutine(Mort());
        IEnumerator Mort()
        {
            // A zero wait still defers the animation by a frame rather than playing it inside
            // Start.
            yield return new WaitForSeconds(0);
            anim.Play("Mickey_jumpzone");
            yield return new WaitForSeconds(2);
            Mort2.SetActive(true);
            yield return new WaitForSeconds(1);
            Destroy(son);
            yield return new WaitForSeconds(1);
            Destroy(sonmort);
        }
    }
}
