using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the click clip when the toggle changes value, while this component is enabled.
/// </summary>
public class ButtonClickSound : MonoBehaviour {
    public AudioClip click_clip;
    AudioSource audio_source;

    void Awake()
    {
        audio_source = GetComponent<AudioSource>();
        GetComponent<Toggle>().onValueChanged.AddListener(OnValueChanged);
    }

    void OnValueChanged(bool val)
    {
        if (enabled)
            audio_source.PlayOneShot(click_clip);
    }
}
