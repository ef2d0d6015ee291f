using UnityEngine;


/// <summary>
/// This is one of The simplest Examples of adding Animation Events to an Object.
/// This is great for testing and should not be used in a actual shipping project
/// </summary>

public class AnimationEventExample : MonoBehaviour {

    public AudioSource audioSource;

    /// <summary>
    /// This function is called only from an AnimationEvent added to the Animation.
    /// We play the audio clip by calling PlayOneShot() on our audiosource
    /// </summary>
    /// <param name="audioClip"></param>
    public void PlayAudioClip(AudioClip audioClip)
    {
        // Unity's overloaded bool treats destroyed objects as null, so both missing and destroyed
        // references reach the log branch.
        if (audioSource && audioClip) // check for null references!!
        {
            audioSource.PlayOneShot(audioClip);
        }
        else
        {
            Debug.Log("Audio source or clip missing"); // if we are missing a clip, inform us in the Debug.Log
        }
    }
}
