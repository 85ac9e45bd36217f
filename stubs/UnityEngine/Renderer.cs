// Stand-in for Unity's Renderer: whether a camera sees it, which the host sets.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool isVisible { get; set; }
    }
}
