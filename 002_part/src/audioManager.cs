using UnityEngine;
/// <summary>
/// Music playlist.
/// </summary>
public class audioManager : MonoBehaviour
{
    public AudioClip[] playlist; //list of audio clips to play
    public AudioSource audioSource; //audio source that plays the clips
}
