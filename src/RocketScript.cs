using UnityEngine;

/// <summary>
/// A rocket fired at the player: its damage, and its return to the pool once it hits.
/// </summary>
public class RocketScript : MonoBehaviour
{
    public float damage;

    public float getDamage()
    {
        return damage;
    }

    public void Recycle()
    {
        gameObject.SetActive(false);
    }
}
