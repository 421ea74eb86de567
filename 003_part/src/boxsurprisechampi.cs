/*
 * When the player hits the box, it plays the unlocked animation and sets champiok. FixedUpdate
 * then keeps champi_monte playing for 0.3 seconds of physics time. After that, PlayNextAnimation
 * switches champi to idlechampi2 after a further 0.3 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class boxsurprisechampi : MonoBehaviour
{
    public Animator anim;
    public Animator champi;
    
    public bool champiok;
    public float chrono;
    
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        chrono = 0.3f;
    }

    void FixedUpdate()
    {
        if (champiok && chrono > 0 )
        {
            champi.Play("champi_monte");
            // Inside FixedUpdate, Time.deltaTime is the fixed step, so with a 0.02 s step this
            // branch runs about 15 times.
            chrono -= Time.deltaTime;
                    
        }
              
        else if(champiok && chrono <= 0)
        {
                
            StartCoroutine(PlayNextAnimation());

        }
    }

    IEnumerator PlayNextAnimation()
    {
        yield return new WaitForSeconds(0.3f);
        champi.Play("idlechampi2");
        
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            anim.Play("anim_boxsuprisedebloqué");
            champiok = true;
        }
    }
    
    
}
