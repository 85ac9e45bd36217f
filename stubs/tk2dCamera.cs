// Stand-in for the 2D Toolkit's tk2dCamera: the HUD's camera behaviour; nothing is drawn.
using UnityEngine;

public class tk2dCamera : MonoBehaviour
{
}
