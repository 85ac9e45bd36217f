// Stand-in for Unity's Application: LoadLevel, which the host carries out at the end of the frame.
namespace UnityEngine
{
    public static class Application
    {
        public static void LoadLevel(string name)
        {
            EngineHost.LoadLevel(name);
        }
    }
}
