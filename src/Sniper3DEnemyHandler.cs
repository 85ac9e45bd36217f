using UnityEngine;

/// <summary>
/// The level's enemies: how many there are in all.
/// </summary>
public class Sniper3DEnemyHandler : MonoBehaviour
{
    public int totalEnemies;
}
