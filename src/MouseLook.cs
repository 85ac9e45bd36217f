using UnityEngine;

/// <summary>
/// The player's look and fire control: the gun's attack and rate, and whether it may fire or move.
/// </summary>
public class MouseLook : MonoBehaviour
{
    public bool isMovementDisabled;
    public bool isFireEnabled;
    public float gunAttack;
    public float gunRate;

    public void showGuns()
    {
        GetComponent<PlayerScript>().showGuns();
    }

    public void enableFireControl()
    {
        isFireEnabled = true;
    }

    public void disableFireControl()
    {
        isFireEnabled = false;
    }

    public void resetRotations()
    {
        transform.eulerAngles = Vector3.zero;
    }

    public void updateGunAndRate()
    {
        gunAttack = PlayerPrefs.GetFloat(Constants.currentSelectedGunAttack, Constants.WeaponDamage.DEFAULT);
        gunRate = PlayerPrefs.GetFloat(Constants.currentSelectedGunRate, 1f);
    }
}
