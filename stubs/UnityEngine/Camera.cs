// Stand-in for Unity's Camera: its culling mask; nothing is drawn.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public int cullingMask = -1;
    }
}
