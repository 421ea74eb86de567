using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DrapeauTombe : MonoBehaviour
{
    public Animator anim; //On importe l'animator du drapeau
    public GameObject son;//On importe le GameObject du son
    public GameObject sonwin; //On importe le GameObject du son
    public Animator mickey; //on importe l'animator mickey

    public GameObject win;//On importe le GameObject win du jeu
    public GameObject sonuiWin;//On importe le GameObject du son du ui win
    void OnTriggerEnter2D(Collider2D col)//quand un objet entre dans la zone
    {
        StartCoroutine(Victoire());//on lance la coroutine
    }

    /// <summary>
    /// Victory order is jump, dance, win panel, then quit, over 9 seconds in total.
    /// </summary>
    IEnumerator Victoire()//coroutine
    {
        // A zero wait still delays the jump by one frame.
        yield return new WaitForSeconds(0);//on attend 0 secondes
        mickey.SetTrigger("BaseTriggerJump");//On lance l'animation de saut de mickey
        yield return new WaitForSeconds(1);//on attend 1 secondes
        mickey.SetTrigger("BaseTriggerDance"); //On lance l'animation de dance de mickey
        yield return new WaitForSeconds(3);//on attend 3 secondes
        // The panel shows only after 4 seconds, once the dance has begun.
        win.SetActive(true);//On active le panelWin
        yield return new WaitForSeconds(5);//on attend 5 secondes
        // Quits instead of returning to a menu; in the editor the scene stays open.
        Application.Quit();//on quitte l'application
    }
}
