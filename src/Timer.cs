using UnityEngine;

/// <summary>
/// The level's clock.
/// </summary>
public class Timer : MonoBehaviour
{
    public float startedAt;

    public void startTime()
    {
        startedAt = Time.time;
    }
}
