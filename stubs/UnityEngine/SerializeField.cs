// Stand-in for the Unity engine: lets the inspector set a private field.
namespace UnityEngine
{
    public class SerializeField : Attribute
    {
    }
}
