using UnityEngine;

/// <summary>
/// The main menu: which view shows, and whether the store screen is over it.
/// </summary>
public class MainMenu : MonoBehaviour
{
    public enum View { START, LEVELSMAIN, StoreCategory }

    public bool isIAPView;
    public View currentView;
}
