// Stand-in for Unity's AnimationClip: a named clip.
namespace UnityEngine
{
    public class AnimationClip : Object
    {
    }
}
