using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class EnnemyPatrol : MonoBehaviour
{
    public float speed; //Vitesse de déplacement de l'ennemy
    /// <summary>
    /// Points where the enemy turns around; it needs at least one to move between.
    /// </summary>
    public Transform[] waypoints; //Paliers entre chaque points ou il fait demi-tour
    public SpriteRenderer goomba; //sprite
}
