// Stand-in for the 2D Toolkit's tk2dSprite: a sprite's colour; nothing is drawn.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
    public Color color = Color.white;
}
