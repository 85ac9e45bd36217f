using UnityEngine;

/// <summary>
/// The camera that follows the player; it stops turning when the level ends.
/// </summary>
public class CameraFollowExample : MonoBehaviour
{
    public bool StopRotation;
}
