// Stand-in for LeanTween: a scale tween of an object's localScale over engine frames.
using UnityEngine;

public static class LeanTween
{
    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        GameObject runner = new GameObject("LeanTween");
        Object.DontDestroyOnLoad(runner);
        LTDescr tween = runner.AddComponent<LTDescr>();
        tween.target = gameObject.transform;
        tween.from = gameObject.transform.localScale;
        tween.to = to;
        tween.time = time;
        return tween;
    }
}
