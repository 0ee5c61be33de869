// Stand-in for the Unity engine: runs a script in the editor too.
namespace UnityEngine
{
    public class ExecuteInEditMode : Attribute
    {
    }
}
