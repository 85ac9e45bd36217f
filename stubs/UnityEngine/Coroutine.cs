// Stand-in for Unity's Coroutine: a running routine of a behaviour; yielding one waits for its end.
using System.Collections;

namespace UnityEngine
{
    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string name;
        internal bool done;
        internal int frame;
        internal bool endOfFrame;
        internal Coroutine waitFor;
        internal float until;
    }
}
