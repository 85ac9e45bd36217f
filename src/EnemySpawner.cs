using UnityEngine;

/// <summary>
/// Spawns the zombies and takes them back into its pool.
/// </summary>
public class EnemySpawner : MonoBehaviour
{
    public void RecycleGameObject(GameObject enemy)
    {
        enemy.SetActive(false);
    }
}
