/*
 * Plays the playlist in a loop: it starts with clip 0, and whenever the source stops, it moves to
 * the next index with wraparound, so with 3 clips the order is 0, 1, 2, 0.
 */
using UnityEngine;

public class audioManager : MonoBehaviour
{
  
    public AudioClip[] playlist;
    public AudioSource audioSource;
    private int musicIndex = 0;

    void Start()
    {
        audioSource.clip = playlist[0];
        audioSource.Play();
    }

    void Update()
    {
        if (!audioSource.isPlaying)
        {
            PlayNextSong();
        }
    }

    void PlayNextSong()
    {
        musicIndex = (musicIndex + 1) % playlist.Length;
        audioSource.clip = playlist[musicIndex];
        audioSource.Play();
    }
}
