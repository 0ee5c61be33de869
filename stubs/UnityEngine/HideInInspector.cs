// Stand-in for the Unity engine: hides a field from the inspector.
namespace UnityEngine
{
    public class HideInInspector : Attribute
    {
    }
}
