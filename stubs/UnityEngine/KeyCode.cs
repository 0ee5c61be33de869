// Stand-in for the Unity engine: the keys the scripts read.
namespace UnityEngine
{
    public enum KeyCode
    {
        None, Escape, UpArrow, DownArrow, LeftArrow, RightArrow, Q, E
    }
}
