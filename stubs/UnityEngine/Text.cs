// Stand-in for the Unity engine: a UI text; a new text is printed.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        string shown = "";

        public string text
        {
            get => shown;
            set
            {
                shown = value;
                Console.WriteLine(name + " text: " + value);
            }
        }
    }
}
