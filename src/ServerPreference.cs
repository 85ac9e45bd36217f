/// <summary>
/// Reads the player's gold and cash from the gang that the server's login cached; 0 before then.
/// </summary>
public class ServerPreference
{
    public static int GetGold()
    {
        if (Constants.CachedServerData_GangBO == null)
            return 0;
        return Constants.CachedServerData_GangBO.gold;
    }

    public static int GetCash()
    {
        if (Constants.CachedServerData_GangBO == null)
            return 0;
        return Constants.CachedServerData_GangBO.CashInHand;
    }
}
