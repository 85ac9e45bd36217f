/*
 * Holds a serialized Animation and cross-fades it to a named clip after setting the requested wrap
 * mode.
 */
using UnityEngine;

public class ModelAnimatorScript : MonoBehaviour 
{

    [SerializeField] private Animation animation;

    public Animation _Animation
    {
        get { return animation; }
    }
    public void PlayAnimation(string anim, WrapMode wrapMode)
    {
        animation.wrapMode = wrapMode;
        animation.CrossFade(anim);
    }
}
