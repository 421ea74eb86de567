using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Boss sequence; after its wait it switches to the level scene.
/// </summary>
public class boxcollisionboss : MonoBehaviour
{
    public Animator anim; //On importe l'animator du bécane
    public Animator mickey; //On importe l'animator du mickey
    public GameObject joueur; //On importe le gameObject du joueur en tant que variable pour Mitarix03
    public GameObject son;//On importe le GameObject du son
    public GameObject _camera; //on importe le gameObject de la camera comme variable pour le code
    public GameObject sonboss;//On importe le GameObject du son du boss

    void OnTriggerEnter2D(Collider2D col)//quand un objet entre dans la zone
    {
        StartCoroutine(ChangementScene());//on lance la coroutine
    }

    IEnumerator ChangementScene()//coroutine
    {
        // The 9 second wait gives the boss animation and sound time to play before the scene
        // changes.
        yield return new WaitForSeconds(9); //on attend 9 secondes
        SceneManager.LoadScene("SceneMitarix");//on change de scène
    }
}
