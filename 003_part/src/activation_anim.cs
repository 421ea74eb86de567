using UnityEngine;

public class activation_anim : MonoBehaviour
{

     public Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        // Replaces the Inspector value with the Animator on this same object.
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
            anim.Play("");
        }
    }
}
