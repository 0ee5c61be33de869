// Stand-in for the Unity engine: opening a URL and quitting are printed; quitting stops the host.
namespace UnityEngine
{
    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("open URL " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("application quits");
            Host.quit = true;
        }
    }
}
