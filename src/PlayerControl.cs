using UnityEngine;

/// <summary>
/// The player's movement control and animator.
/// </summary>
public class PlayerControl : MonoBehaviour
{
    public Animator playerAnimator;

    public void OnJoystickFingerLiftEvent()
    {
        Constants.isPlayerMoving = false;
    }

    public void onDeath()
    {
        enabled = false;
    }
}
