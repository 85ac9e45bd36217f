using UnityEngine;

/// <summary>
/// The gameplay's background music.
/// </summary>
public class Sniper3DGameplayMusic : MonoBehaviour
{
    public AudioSource music;

    public void PlayMusic()
    {
        Methods.playSound(music);
    }

    public void StopMusic()
    {
        Methods.stopSound(music);
    }
}
