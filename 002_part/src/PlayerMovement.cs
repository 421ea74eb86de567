using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the player's physics and speed; the ice and stop methods change speed directly.
/// </summary>
public class PlayerMovement : MonoBehaviour
{

    public Rigidbody2D rb2d; //rigidbody pour la physique du Player
    public float speed; //Vitesse de deplacement du Player
    public float JumpSpeed;//hauteur du saut
    public bool isJumping; //pour savoir si on saute
    public bool isGrounded; //pour savoir si on est au sol
    public Animator animator; //Animateur du sprite du Player
    public SpriteRenderer spriteRenderer; //sprite du rendu du Player
    public Transform GroundCheck;
    public float groundCheckRadius;
    public LayerMask collisionLayers;



    public void Ralentir()//script qui ralentit Mickey lorsqu'il est sur le tas de glace
    {
        // The wait runs separately: the changes below hold for 1 second, then Attente puts the normal
        // speed back.
        StartCoroutine(Attente()); //on lance la coroutine d'attente
        // A negative speed reverses movement wherever speed is multiplied by input.
        speed = -2.5f; //on change sa vitesse de deplacement
        // Sets a push of 2.5 to the right at once while keeping vertical velocity, so jumps and
        // falls are not cut off.
        rb2d.velocity = new Vector2(2.5f, rb2d.velocity.y);//on le bouge par la suite pour qu'il s'avance d'un coup
    }
    public void Inversion()//script qui inverse les commandes lors du passage sur ce tas de glace
    {
        StartCoroutine(Attente());//on lance la coroutine d'attente
        // Twice the magnitude of Ralentir's value, so controls are both reversed and faster.
        speed = -5f;//on change sa vitesse de deplacement
    }
    public void ejectionJoueur() //script d'ejection du joueur
    {
        // Impulse adds the whole force in one step, throwing the player up and to the right.
        rb2d.AddForce(new Vector2(5, 5), ForceMode2D.Impulse); //ajoute une force sous forme d'impulsion
    }
    public void StopMickey() //script de stop ou bouge du joueur
    {
            speed = 0f; //On arrete la vitesse de deplacement de Mickey
    }
    public void MoveMickey()//script de bouge ou stop du joueur
    {
            // This is the normal speed, which Attente puts back 1 second after Ralentir and Inversion.
            speed = 5f; //On remet la vitesse de deplacement de Mickey
    }

    IEnumerator Attente()//coroutine
    {
        yield return new WaitForSeconds(1); //on attend 1 seconde
        MoveMickey(); //on remet la vitesse de deplacement
    }
}
