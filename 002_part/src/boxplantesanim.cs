using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plant sequence; like the boss it reloads the level scene after a fixed wait.
/// </summary>
public class boxplantesanim : MonoBehaviour
{
    public Animator anim; //On importe l'animator de la plante
    public GameObject plante; //On importe le GameObject de la plante
    public GameObject joueur; //On importe le gameObject du joueur en tant que variable pour Mitarix03
    public GameObject _camera; //on importe le gameObject de la camera comme variable pour le code

    void OnTriggerEnter2D(Collider2D col)//quand un objet entre dans la zone
    {
        StartCoroutine(ChangementScene());//on lance la coroutine
    }

    IEnumerator ChangementScene()//coroutine
    {
        // Nine seconds lets the plant animation finish before the reload.
        yield return new WaitForSeconds(9);//on attend 9 secondes
        SceneManager.LoadScene("SceneMitarix");//on change de scène
    }
}
