/*
 * Stores an AudioClip playlist array and an AudioSource reference.
 */
using UnityEngine;

public class audioManager : MonoBehaviour
{
    public AudioClip[] playlist;
    public AudioSource audioSource;
}
