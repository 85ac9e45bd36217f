using UnityEngine;

/// <summary>
/// An enemy's life. A hit that leaves it alive plays the zombie's hit; the killing hit counts the
/// kill, stops the zombie, plays its death and raises OnEnemyKilled.
/// </summary>
public class EnemyScript : MonoBehaviour
{
    public static event System.Action OnEnemyKilled;

    public float health = 100f;

    public bool IsAlive
    {
        get { return health > 0; }
    }

    public void setDamage(float pDamage)
    {
        if (!IsAlive)
            return;
        health -= pDamage;
        Zombie zombie = GetComponent<Zombie>();
        if (IsAlive)
        {
            zombie.OnHit();
            return;
        }
        Constants.kill_count_soldier++;
        zombie.isReached = false;
        zombie.StopCoroutine("InflictDamage");
        zombie.enabled = false;
        zombie.navAgent.speed = 0;
        zombie.animHandler.playAnimation(ZombieAnimationHandler.AnimState.Die, WrapMode.Once);
        if (OnEnemyKilled != null)
            OnEnemyKilled();
    }
}
