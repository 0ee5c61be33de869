// Stand-in for the Unity engine: a video player; the host sets the clip's length, stopping is printed.
namespace UnityEngine.Video
{
    public class VideoPlayer : Component
    {
        public double length;

        public void Stop()
        {
            Console.WriteLine("video " + name + " stopped");
        }
    }
}
