using System;
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public static AudioManager instance;
    [SerializeField] AudioSource source;
    [SerializeField] AudioClip[] sounds;

    private void Awake()
    {
        instance = this;
    }

    // Plays the clip whose name matches through the AudioSource.
    public void PlaySound(string name)
    {
        source.clip = Array.Find(sounds, sound => sound.name == name);
        source.Play();
    }
}
