// Stand-in for Unity's Time: scaled frame time, advanced by the host's frame step.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float time;
        public static float timeScale = 1;
    }
}
