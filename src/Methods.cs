using UnityEngine;
using System.Collections;

/// <summary>
/// Shared helpers of the gameplay scripts: sound that respects the sound setting, pause and resume,
/// text updates and a frame wait that holds while the game is paused.
/// </summary>
public class Methods
{
    public static bool isSoundEnabled
    {
        get { return PreferenceManager.getSoundStatus(); }
    }

    public static void playSound(AudioSource sound)
    {
        if (isSoundEnabled)
            sound.Play();
    }

    public static void stopSound(AudioSource sound)
    {
        sound.Stop();
    }

    public static void pauseGame()
    {
        Time.timeScale = 0;
    }

    public static void resumeGame()
    {
        Time.timeScale = 1;
    }

    public static void UpdateText(TextMesh text, string value)
    {
        text.text = value;
    }

    /// <summary>
    /// Yielded by a coroutine: waits one frame, and on until the game is resumed.
    /// </summary>
    public static Coroutine _sync(MonoBehaviour mono)
    {
        return mono.StartCoroutine(waitFrame());
    }

    static IEnumerator waitFrame()
    {
        do
        {
            yield return null;
        } while (Time.timeScale == 0);
    }
}
