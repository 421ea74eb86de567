/*
 * Moves the player's rigidbody every frame: horizontal input times speed sets the x velocity, and
 * a jump impulse is added when Jump is pressed on the ground. The sprite facing and the animator
 * follow the resulting velocity. Other scripts change movement through speed and JumpSpeed, using
 * Ralentir, Inversion, StopMickey and MoveMickey, and push the player with ejectionJoueur. Trigger
 * contacts clear the jump animation, and the first yoshi contact freezes the player for five
 * seconds until PlayNextAnimation restores it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public float speed = 5f;
    public Rigidbody2D rb2d;
    private bool nb_yoshi;

    private bool nb_plante;
    private bool nb_boss;

    public float JumpSpeed = 5f;
    public bool isJumping;
    public bool isGrounded;
    
    public Animator animator;
    
    public SpriteRenderer spriteRenderer;

    public Transform GroundCheck;
    public float groundCheckRadius;
    public LayerMask collisionLayers;
    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
        nb_yoshi = true;


    }

    void FixedUpdate()
    {
        
    }
    
    void Update()
    {
        
        // The player counts as grounded when any collider on collisionLayers lies within
        // groundCheckRadius of GroundCheck.
        isGrounded = Physics2D.OverlapCircle(GroundCheck.position, groundCheckRadius, collisionLayers );
        

        if (Input.GetButtonDown("Jump") && isGrounded == true)
        {
            isJumping = true;
            animator.SetBool("isJumping", true);

        }

        // Velocity is overwritten every frame rather than accelerated, so a speed of 0 stops
        // horizontal motion at once and a negative speed reverses the input direction.
        rb2d.velocity = new Vector2(Input.GetAxis("Horizontal") * speed, rb2d.velocity.y);

        if (isJumping == true)
        {
            // The impulse adds JumpSpeed straight to vertical momentum; after StopMickey sets
            // JumpSpeed to 0, pressing Jump has no effect.
            rb2d.AddForce(transform.up * JumpSpeed, ForceMode2D.Impulse);
            isJumping = false;
        }
        
        Flip(rb2d.velocity.x);
        float characterVelocity = Mathf.Abs(rb2d.velocity.x);
        animator.SetFloat("Speed", characterVelocity);
        

      

    }
    /// <summary>
    /// The last facing is kept while the absolute velocity is within 0.1, so the sprite does not
    /// flicker while slowing to a stop.
    /// </summary>
    void Flip(float _velocity)
    {
        if (_velocity > 0.1f)
        {
            spriteRenderer.flipX = false;
        }

        else if (_velocity < -0.1f)
        {
            spriteRenderer.flipX = true;
        }
    }

    private void OnTriggerEnter2D(Collider2D other)

    {
        if (other.gameObject.CompareTag("sol")) 

        {
            animator.SetBool("isJumping", false);
             
        }


        // nb_yoshi limits this freeze to the first yoshi contact after Start.
        if (other.gameObject.CompareTag("yoshi") && nb_yoshi)
        {
            if (!isJumping)
            {
                animator.SetBool("isJumping", false);
                speed = 0f;
                JumpSpeed = 0f;
                nb_yoshi = false;

                StartCoroutine(PlayNextAnimation());
            }
        }

        if (other.gameObject.CompareTag("boxplante") && nb_plante)
        {
            
            animator.SetBool("isJumping", false);
            speed = 0f;
            JumpSpeed = 0f;
            nb_plante = false;

            StartCoroutine(PlayNextAnimation());   
        }

        if (other.gameObject.CompareTag("boxboss") && nb_boss)
        {

            if (!isJumping)
            {
                animator.SetBool("isJumping", false);
                speed = 0f;
                JumpSpeed = 0f;
                nb_boss = false;

                StartCoroutine(PlayNextAnimation());
            }

        }
    }

    IEnumerator PlayNextAnimation()
    {
        // This wait uses scaled time, so the five-second freeze lasts longer while Time.timeScale
        // is below 1.
        yield return new WaitForSeconds(5f);
        // Restores the same values as MoveMickey: speed 5 and JumpSpeed 15.
        speed = 5f;
        JumpSpeed = 15f;
        animator.SetBool("isJumping", false);

    }
    public void Ralentir()
    {
        speed = 2f;
    }

    public void Inversion()
    {
        speed = -speed;
    }

    public void ejectionJoueur()
    {
        rb2d.AddForce(Vector2.up * 100f, ForceMode2D.Impulse);
    }

    void OnDrawGizmos()
    {
        
        Gizmos.color = Color.red;
        Gizmos.DrawWireSphere(GroundCheck.position, groundCheckRadius);

    }

    public void StopMickey()
    {
        speed = 0f;
        JumpSpeed = 0f;
    }
    public void MoveMickey()
    {
        speed = 5f;
        JumpSpeed = 15f;
    }
}
