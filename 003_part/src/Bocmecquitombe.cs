/*
 * When the player enters this trigger, it plays the box animation, shows the mecquitombe object,
 * and turns the son object off for four seconds before switching it back on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Bocmecquitombe : MonoBehaviour
{
    public Animator anim;
    public GameObject son;
    public GameObject mecquitombe;
    
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            anim.Play("boxanimmectombe");
            mecquitombe.SetActive(true);
            son.SetActive(false);
            StartCoroutine(chute());
        }
    }

   IEnumerator chute()
    {
        // The wait uses real time, so the four seconds still pass when Time.timeScale is zero.
        yield return new WaitForSecondsRealtime(4f);
        son.SetActive(true);
    }
}
