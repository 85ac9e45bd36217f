// Stand-in for LeanTween's LTDescr: one running tween, stepped each engine frame, that calls its
// completion at the end.
using System;
using UnityEngine;

public class LTDescr : MonoBehaviour
{
    internal Transform target;
    internal Vector3 from, to;
    internal float time;
    float elapsed;
    Action onComplete;

    public LTDescr setOnComplete(Action onComplete)
    {
        this.onComplete = onComplete;
        return this;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = time > 0 ? elapsed / time : 1;
        target.localScale = Vector3.Lerp(from, to, t);
        if (t >= 1)
        {
            Destroy(gameObject);
            if (onComplete != null)
                onComplete();
        }
    }
}
