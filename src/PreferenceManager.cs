/*
 * Static getters read each setting with PlayerPrefs.GetInt and a default used when the key was
 * never saved; only the sound flag has a setter here.
 */
using UnityEngine;

/// <summary>
/// The player's saved settings and upgrade levels, kept in PlayerPrefs.
/// </summary>
public class PreferenceManager
{
    public static bool getSoundStatus()
    {
        // Any stored value other than 1 reads as off, and a missing key reads as on. The same
        // rule, that only 1 means true, holds for notifications, the tutorial flag and AdsRemoved,
        // though the last two default to false.
        return PlayerPrefs.GetInt("SoundStatus", 1) == 1;
    }

    public static void setSoundStatus(bool status)
    {
        PlayerPrefs.SetInt("SoundStatus", status ? 1 : 0);
    }

    public static bool getNotificationStatus()
    {
        return PlayerPrefs.GetInt("NotificationStatus", 1) == 1;
    }

    public static bool getGameTutorialShowin()
    {
        return PlayerPrefs.GetInt("GameTutorialShown", 0) == 1;
    }

    public static int getInvisiabilityLevel()
    {
        return PlayerPrefs.GetInt("InvisiabilityLevel", 1);
    }

    public static int getAirStrikeLevel()
    {
        return PlayerPrefs.GetInt("AirStrikeLevel", 1);
    }

    public static int getMinesLevel()
    {
        return PlayerPrefs.GetInt("MinesLevel", 1);
    }

    public static int getPlayePower()
    {
        return PlayerPrefs.GetInt("PlayerPower", 100);
    }

    public static int getLevelNumber()
    {
        return PlayerPrefs.GetInt("LevelNumber", 1);
    }

    public static bool AdsRemoved
    {
        get { return PlayerPrefs.GetInt("AdsRemoved", 0) == 1; }
    }
}
