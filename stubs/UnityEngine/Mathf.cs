// Stand-in for Unity's Mathf: the float math that the scripts call.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public static float Atan2(float y, float x)
        {
            return MathF.Atan2(y, x);
        }

        public static float Clamp(float value, float min, float max)
        {
            return Math.Clamp(value, min, max);
        }
    }
}
