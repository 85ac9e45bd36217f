// Stand-in for Unity's TextMesh: the text it shows.
namespace UnityEngine
{
    public class TextMesh : Component
    {
        public string text = string.Empty;
    }
}
