/*
 * Public methods overwrite speed: 0.1 to slow, -3 to reverse, 3 to move, or 0 for two seconds then
 * 3.5; ejectionJoueur pushes the player upward.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public Rigidbody2D rb2d;
    public float speed;
    public float JumpSpeed;
    public bool isJumping;
    public bool isGrounded;
    public Animator animator;
    public SpriteRenderer spriteRenderer;
    public Transform GroundCheck;
    public float groundCheckRadius;
    public LayerMask collisionLayers;
    
    public void Ralentir()
    {
        speed = 0.1f;
    }
        public void Inversion()
    {
        Debug.Log("inversion marche");
        speed = -3f;
    }
    public void ejectionJoueur()
    {
        // An impulse of 100 changes velocity by 100 divided by the body's mass, in one step.
        rb2d.AddForce(Vector2.up * 100f, ForceMode2D.Impulse);
    }
    

    public void StopMickey()
    {
        StartCoroutine(waitformovement());
        IEnumerator waitformovement()
        {
            // Overlapping calls each restore 3.5 at their own two-second mark.
            speed = 0;
            yield return new WaitForSeconds(2);
            speed = 3.5f;
        }

    }
    public void MoveMickey()
    {
        speed = 3;
    }
}
