/*
 * FixedUpdate sets the camera position at each physics step: it follows the x of target at height
 * 1.6 by default, and jumps to fixed positions once CollisionBox or CollisionBoxPlante raise their
 * flags; enterbox takes priority over enterboxee.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cameraFollow : MonoBehaviour
{
    public Transform target;
    public bool enterbox = false;
    public bool enterboxee = false;
    public float smoothSpeed = 0.125f;
    public void CollisionBox()
    {
        StartCoroutine(AttenteBox());
        IEnumerator AttenteBox()
        {
        // enterbox is set two seconds after the call; until then the default follow continues.
        yield return new WaitForSeconds(2);
        enterbox = true;
        yield return new WaitForSeconds(0);
        }
    }
    public void CollisionBoxPlante()
    {
        StartCoroutine(AttentePlante());
        IEnumerator AttentePlante()
        {
        yield return new WaitForSeconds(0);
        enterboxee = true;
        yield return new WaitForSeconds(0);
        }
    }
    void FixedUpdate()
    {
        if (enterbox == true)
        {
            Debug.Log("enterboxx");
            // A target y below 15.2, for example 10, gives camera y 15.2; a target y of 15.2 or
            // above, for example 20, gives y 24.
            if(target.position.y < 15.2)
            {
                Debug.Log("enterenter");
                transform.position = new Vector3(117.2f, 15.2f, -10f);
            }
            else
            {
                Debug.Log("bloqueeee");
                transform.position = new Vector3(117.2f, 24f, -10f);
            }
        }
        else
        {
            if(enterboxee == true)
            {
                transform.position = new Vector3(145f, -1.3f, -10f);
            }
            else
            {
                transform.position = new Vector3(target.position.x, 1.6f, -10f);
            }
        }
    }

}
