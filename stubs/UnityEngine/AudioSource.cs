// Stand-in for the Unity engine: a sound; playing it is printed.
namespace UnityEngine
{
    public class AudioSource : Component
    {
        public void Play()
        {
            Console.WriteLine("sound " + name + " played");
        }
    }
}
