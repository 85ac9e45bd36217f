using UnityEngine;

/// <summary>
/// The day and night of an environment.
/// </summary>
public class Sniper3DDayNightCycle : MonoBehaviour
{
}
