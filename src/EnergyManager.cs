/// <summary>
/// The player's energy; the push notification tells when it is full again.
/// </summary>
public class EnergyManager
{
    /// <summary>
    /// Seconds until the energy is full.
    /// </summary>
    public static float RemainingSeconds;
}
