// Stand-in for Unity's AndroidJNI: there is no Java VM here, so attaching does nothing.
namespace UnityEngine
{
    public static class AndroidJNI
    {
        public static int AttachCurrentThread()
        {
            return 0;
        }
    }
}
