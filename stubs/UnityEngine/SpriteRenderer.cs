// Stand-in for the Unity engine: draws a sprite; here it only holds what it would draw with.
namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public int sortingLayerID, sortingOrder;
        public Material material;
    }
}
