// Stand-in for Unity's MonoBehaviour: the base of the scripts, with coroutines and Invoke by name.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return EngineHost.StartCoroutine(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return EngineHost.StartCoroutine(this, (IEnumerator)EngineHost.Call(this, methodName), methodName);
        }

        public void StopCoroutine(string methodName)
        {
            EngineHost.StopCoroutines(this, methodName);
        }

        public void Invoke(string methodName, float time)
        {
            EngineHost.Invoke(this, methodName, time);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }
}
