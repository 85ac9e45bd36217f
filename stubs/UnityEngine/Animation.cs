// Stand-in for Unity's legacy Animation: the clip it plays and its wrap mode; nothing is drawn.
namespace UnityEngine
{
    public class Animation : Behaviour
    {
        public WrapMode wrapMode;
        public AnimationClip clip;

        public void CrossFade(string animation)
        {
            Play(animation);
        }

        public void Play(string animation)
        {
            clip = new AnimationClip { name = animation };
        }
    }
}
