// Stand-in for the 2D Toolkit's tk2dSpriteAnimator: whether its clip has been played; nothing is drawn.
using UnityEngine;

public class tk2dSpriteAnimator : MonoBehaviour
{
    public bool Playing { get; private set; }

    public void Play()
    {
        Playing = true;
    }
}
