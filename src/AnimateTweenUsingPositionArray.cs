using UnityEngine;
using System.Collections;

/// <summary>
/// Moves this object to one of its positions, over the given time or at once for 0.
/// </summary>
public class AnimateTweenUsingPositionArray : MonoBehaviour
{
    public Vector3[] positions;

    private Vector3 target;
    private float moveTime;

    public void MoveToPostion(int index, bool flag, float time)
    {
        StopCoroutine("Move");
        target = positions[index];
        moveTime = time;
        if (time <= 0)
            transform.position = target;
        else
            StartCoroutine("Move");
    }

    IEnumerator Move()
    {
        Vector3 from = transform.position;
        for (float elapsed = 0; elapsed < moveTime; elapsed += Time.deltaTime)
        {
            transform.position = Vector3.Lerp(from, target, elapsed / moveTime);
            yield return null;
        }
        transform.position = target;
    }
}
