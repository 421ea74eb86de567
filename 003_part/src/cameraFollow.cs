/*
 * Follows the target horizontally only, keeping the camera's own y and z and easing toward the
 * target each physics step. CollisionBox and CollisionBoxPlante jump the camera to a fixed view
 * and suspend following until a real-time wait ends. Following resumes only when both suiviLibre
 * flags are true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cameraFollow : MonoBehaviour
{
    public Transform target;

    public float smoothSpeed = 0.125f;
    
    public bool enterbox ;  
    public bool enterboxee;
    
    private bool suiviLibreBoss;
    private bool suiviLibrePlante;
    // Start is called before the first frame update
    void Start()
    {
        enterbox = false;
        suiviLibreBoss = true;
        suiviLibrePlante = true;
        enterboxee = false;
    }

    void FixedUpdate()
    {
        if (target != null && suiviLibreBoss && suiviLibrePlante)
        {
            Vector3 desiredPosition = new Vector3(target.position.x, transform.position.y, transform.position.z);
            // A Lerp factor of 0.125 covers one eighth of the remaining gap per step; for example,
            // moving from x 0 toward 8, the camera goes to 1, then 1.875.
            Vector3 smoothedPosition = Vector3.Lerp(transform.position, desiredPosition, smoothSpeed);
            transform.position = smoothedPosition;
        }
        
        
        


    }
    public void CollisionBox()
    {
        if (!enterbox)
        {
            transform.position = new Vector3(108.77f,0.03002930f,-20);
            suiviLibreBoss = false;
            StartCoroutine(AttenteBox());
            
        }

    }
    IEnumerator AttenteBox()
    {
        // The wait uses real time because Time.timeScale is 0 during the cutscene.
        yield return new WaitForSecondsRealtime(22.5f);
        suiviLibreBoss = true;
    }

    public void CollisionBoxPlante()
    {
        if (!enterboxee)
        {
            transform.position = new Vector3(62.6f,0.03002930f,-20);
            suiviLibrePlante = false;
            StartCoroutine(AttentePlante());
        }
        
    }
    IEnumerator AttentePlante()
    {
        yield return new WaitForSecondsRealtime(5f);
        suiviLibrePlante = true;
    }
}
