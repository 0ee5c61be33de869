// Stand-in for the Unity engine: a UI image and how much of it is filled.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public float fillAmount = 1;
    }
}
