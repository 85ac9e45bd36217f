using UnityEngine;

/// <summary>
/// The spawn points of a player position.
/// </summary>
public class EnemySpawnManager : MonoBehaviour
{
}
