// Stand-in for Unity's AnimationInfo: one clip of an animator state.
namespace UnityEngine
{
    public struct AnimationInfo
    {
    }
}
