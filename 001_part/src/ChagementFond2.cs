/*
 * Exposes public fields holding scene objects, a player reference and a chronometre float.
 */
using UnityEngine;

public class ChagementFond2 : MonoBehaviour
{
    public GameObject autreObjet;
    public GameObject sonchampi;
    public GameObject sons;
    public GameObject champi;
    public float chronometre;
    public GameObject player;
    
}
