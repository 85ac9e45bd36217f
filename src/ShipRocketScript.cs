using UnityEngine;

/// <summary>
/// A ship's rocket fired at the player: its damage, and its return to the pool once it hits.
/// </summary>
public class ShipRocketScript : MonoBehaviour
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
