// Stand-in for Unity's Animator: its parameters, set and read back, and the clips of the current
// state (one a state); nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void SetTrigger(string name)
        {
            parameters[name] = true;
        }

        public void SetInteger(string name, int value)
        {
            parameters[name] = value;
        }

        public void SetFloat(string name, float value)
        {
            parameters[name] = value;
        }

        public bool GetBool(string name)
        {
            return parameters.TryGetValue(name, out object value) && (bool)value;
        }

        public int GetInteger(string name)
        {
            return parameters.TryGetValue(name, out object value) ? (int)value : 0;
        }

        public float GetFloat(string name)
        {
            return parameters.TryGetValue(name, out object value) ? (float)value : 0;
        }

        public AnimationInfo[] GetCurrentAnimationClipState(int layerIndex)
        {
            return new AnimationInfo[1];
        }
    }
}
