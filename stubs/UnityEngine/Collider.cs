// Stand-in for Unity's Collider: the part of an object that touches a trigger.
namespace UnityEngine
{
    public class Collider : Component
    {
    }
}
