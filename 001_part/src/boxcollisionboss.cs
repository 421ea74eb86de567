/*
 * Entering the trigger runs a timed sequence: Activation_du_Boss plays, son is removed at 1 s,
 * Bingo_Boss plays at 5 s, mickey is hidden at 6 s, _camera and joueur are destroyed at 7 s, and
 * sonboss at 17 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class boxcollisionboss : MonoBehaviour
{
    public Animator anim;
    public Animator mickey;
    public GameObject joueur;
    public GameObject son;
    public GameObject _camera;
    public GameObject sonboss;

    void OnTriggerEnter2D(Collider2D col)
    {
        StartCoroutine(AnimationBoss());
        IEnumerator AnimationBoss()
        {
            yield return new WaitForSeconds(0);
            anim.Play("Activation_du_Boss");
            yield return new WaitForSeconds(1);
            Destroy(son);
            // StartPlayback puts this Animator in playback mode rather than normal state-machine
            // updates.
            mickey.StartPlayback();
            yield return new WaitForSeconds(4);
            anim.StopPlayback();
            anim.Play("Bingo_Boss");
            yield return new WaitForSeconds(1);
            mickey.gameObject.SetActive(false);
            yield return new WaitForSeconds(1);
            Destroy(_camera);
            Destroy(joueur);
            yield return new WaitForSeconds(10);
            Destroy(sonboss);
        }
    }
}
