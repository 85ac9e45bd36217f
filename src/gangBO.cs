/// <summary>
/// The player's gang as the server's login caches it: gold, cash and experience.
/// </summary>
public class gangBO
{
    public int gold;
    public int CashInHand;
    public int experiencePoints;
}
