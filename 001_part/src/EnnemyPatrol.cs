/*
 * Stores a speed, a waypoints Transform array and a goomba SpriteRenderer.
 */
using UnityEngine;

public class EnnemyPatrol : MonoBehaviour
{
    public float speed;
    public Transform[] waypoints ;
    public SpriteRenderer goomba;
}
