/*
 * Plays the attached AudioSource, then destroys this GameObject after the clip's length.
 */
using UnityEngine;

public class SoundCtrl : MonoBehaviour
{
    public void OnSoundInit()
    {
        var audioSource = GetComponent<AudioSource>();
        audioSource.Play();
        var length = audioSource.clip.length;
        // The delay is in seconds, so playback can finish before destruction.
        Destroy(gameObject, length);
    }
}
