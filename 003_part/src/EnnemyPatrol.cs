/*
 * Moves the object at constant speed toward each waypoint in turn, looping back to the first one.
 * The goomba sprite is mirrored each time a waypoint is reached.
 */
using UnityEngine;

public class EnnemyPatrol : MonoBehaviour
{
    public float speed;
    public Transform[] waypoints;
    
    public SpriteRenderer goomba;
    private int destPoint = 0;
    private Transform target;
    // Start is called before the first frame update
    void Start()
    {
        target = waypoints[0];
    }

    // Update is called once per frame
    void Update()
    {

        Vector3 dir = target.position - transform.position;
        transform.Translate(dir.normalized * speed * Time.deltaTime, Space.World);

        if (Vector3.Distance(transform.position, target.position) < 0.3f)
        {
            
            // The modulo wraps the index: with 3 waypoints, the order is 0, 1, 2, 0, and so on.
            destPoint = (destPoint + 1) % waypoints.Length;
            target = waypoints[destPoint];
            goomba.flipX = !goomba.flipX;
        }
        
    }
}
