using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DrapeauTombe : MonoBehaviour
{
    public Animator anim;
    public GameObject son;
    public GameObject sonwin;
    public Animator mickey;
    public GameObject win;
    public GameObject sonuiWin;

    void OnTriggerEnter2D(Collider2D col)
    { 
       // Timeline from entry: flag falls at once, victory animation at 2 seconds, win panel at 3,
       // and the last sound is removed at 6.
       StartCoroutine(Victoire());
       IEnumerator Victoire()
        {
           yield return new WaitForSeconds(0); 
           // Destroying the sound right after the animation starts ends its clip.
           anim.Play("Drapeau_tombe"); //Lancement anim drapeau
           yield return new WaitForSeconds(0);
           Destroy(son);//Suppresion du son du drapeau tombe
           yield return new WaitForSeconds(2);
           mickey.Play("Mec_Victory"); //Lancement anim victoire mickey
           yield return new WaitForSeconds(1);
           win.SetActive(true);//Panel de Victoire Activer
           yield return new WaitForSeconds(2);
           Destroy(sonwin);//Suppresion du son de victoire
           yield return new WaitForSeconds(1);
           Destroy(sonuiWin);//Suppresion du son du panel de victoire
         
        }
}
 }
