using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Mines laid where the player stands. The first living enemy that comes near one sets it off, and
/// the blast hits every enemy near the mine.
/// </summary>
public class PowerMineScript : MonoBehaviour
{
    private const float TRIGGER_DISTANCE = 2f;
    private const float BLAST_DISTANCE = 5f;

    private List<Vector3> mines = new List<Vector3>();

    public void deployMines()
    {
        Constants.MINE_DAMAGE = Constants.AIR_STRIKE_BASE_DAMAGE + PreferenceManager.getMinesLevel() * Constants.SPECIAL_POWER_DAMAGE_UPGRADE;
        mines.Add(GameObject.FindGameObjectWithTag(Constants.T_PLAYER).transform.position);
    }

    void Update()
    {
        EnemyScript[] enemies = FindObjectsOfType<EnemyScript>();
        foreach (Vector3 mine in mines.ToArray())
        {
            if (System.Array.Exists(enemies, e => e.IsAlive && Vector3.Distance(e.transform.position, mine) <= TRIGGER_DISTANCE))
            {
                mines.Remove(mine);
                foreach (EnemyScript enemy in enemies)
                {
                    if (Vector3.Distance(enemy.transform.position, mine) <= BLAST_DISTANCE)
                        enemy.setDamage(Constants.MINE_DAMAGE);
                }
            }
        }
    }
}
