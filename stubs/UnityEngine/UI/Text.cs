// Stand-in for Unity's UI Text, so that the scripts' using of UnityEngine.UI compiles.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
    }
}
