// Stand-in for the Unity engine: the length of the current frame, set by the host.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }
}
