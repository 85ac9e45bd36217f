using UnityEngine;

/// <summary>
/// The guns at a checkpoint.
/// </summary>
public class CheckPointGuns : MonoBehaviour
{
}
