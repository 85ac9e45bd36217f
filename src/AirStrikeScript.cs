using UnityEngine;
using System.Collections;

/// <summary>
/// The airstrike: after the planes' flight it hits every living enemy, then raises
/// OnAirstrikeComplete.
/// </summary>
public class AirStrikeScript : MonoBehaviour
{
    private const float FLIGHT_TIME = 1f;

    public static event System.Action OnAirstrikeComplete;

    public void launchStrike()
    {
        Constants.AIRSTRIKE_DAMAGE = Constants.AIR_STRIKE_BASE_DAMAGE + PreferenceManager.getAirStrikeLevel() * Constants.SPECIAL_POWER_DAMAGE_UPGRADE;
        StartCoroutine(strike());
    }

    IEnumerator strike()
    {
        yield return new WaitForSeconds(FLIGHT_TIME);
        foreach (EnemyScript enemy in FindObjectsOfType<EnemyScript>())
        {
            enemy.setDamage(Constants.AIRSTRIKE_DAMAGE);
        }
        if (OnAirstrikeComplete != null)
            OnAirstrikeComplete();
    }
}
