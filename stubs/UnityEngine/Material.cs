// Stand-in for the Unity engine: a material; a blank placeholder.
namespace UnityEngine
{
    public class Material : Object
    {
    }
}
