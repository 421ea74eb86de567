using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Fields for the background change and the mushroom.
/// </summary>
public class ChagementFond2 : MonoBehaviour
{
    public GameObject autreObjet;//on importe le GameObject de l'autreObjet utilisé pour vérifier si on est sur le fond suivant
    public GameObject sonchampi;//on importe le GameObject du son du champignon
    public GameObject sons;//on importe le GameObject du son
    public GameObject champi; //on importe le GameObject du champignon
    public float chronometre;//on importe la variable du temps
    public GameObject player; //on importe le GameObject du joueur
   
}
