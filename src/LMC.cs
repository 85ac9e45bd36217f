/// <summary>
/// The level's state: whether the gameplay is over and how many enemy units it holds and let escape.
/// </summary>
public class LMC
{
    public static bool gameplayOver;
    public static int g_enemiesEscaped;
    public static int totalEnemyUnitsInScene;
}
