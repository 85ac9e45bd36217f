/// <summary>
/// A weapon as the server caches it: its id and how many the player owns.
/// </summary>
public class WeaponInfo
{
    public int id;
    public int count;
}
