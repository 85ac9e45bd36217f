// Stand-in for Unity's LayerMask: the engine's built-in layers by name, -1 for any other name.
namespace UnityEngine
{
    public static class LayerMask
    {
        static readonly string[] builtIn = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };

        public static int NameToLayer(string layerName)
        {
            return System.Array.IndexOf(builtIn, layerName);
        }
    }
}
