// Stand-in for the Unity engine: a scene load running in the background.
namespace UnityEngine
{
    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }
}
