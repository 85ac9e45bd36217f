using UnityEngine;

/// <summary>
/// The gameplay store; its Play button closes it and raises OnStorePlayPressed.
/// </summary>
public class NewStoreScript : MonoBehaviour
{
    public static event System.Action OnStorePlayPressed;

    public void OnPlayPressed()
    {
        gameObject.SetActive(false);
        if (OnStorePlayPressed != null)
            OnStorePlayPressed();
    }
}
