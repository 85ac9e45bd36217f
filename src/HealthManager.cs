using UnityEngine;

/// <summary>
/// The player's health, from 0 to 100.
/// </summary>
public class HealthManager
{
    public const float MAX_HEALTH = 100f;

    private static float health = MAX_HEALTH;

    /// <summary>
    /// Seconds until the next life; the push notification reads it.
    /// </summary>
    public static float RemainingSeconds;

    public static float HealthValue
    {
        get { return health; }
        set { health = Mathf.Clamp(value, 0, MAX_HEALTH); }
    }

    public static float HealthPercentage
    {
        get { return health / MAX_HEALTH; }
    }

    public static void DeductHealth(float amount)
    {
        HealthValue = health - amount;
    }

    public static void FillHealth()
    {
        HealthValue = MAX_HEALTH;
    }
}
