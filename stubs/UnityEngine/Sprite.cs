// Stand-in for the Unity engine: a sprite; the art is a blank placeholder.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
