using UnityEngine;

/// <summary>
/// Whether the player has been through the tutorials, kept in PlayerPrefs.
/// </summary>
public class Sniper3DTutorialPreferenceManager
{
    public static bool GetHasBeenThroughGamePlayTutorial()
    {
        return PlayerPrefs.GetInt("HasBeenThroughGamePlayTutorial", 0) == 1;
    }
}
