using UnityEngine;

/// <summary>
/// The player's radar.
/// </summary>
public class Radar : MonoBehaviour
{
}
