// Stand-in for the Unity engine: a UI element's transform, with its size and anchored position.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta;

        public Rect rect => new Rect(0, 0, sizeDelta.x, sizeDelta.y);
    }
}
