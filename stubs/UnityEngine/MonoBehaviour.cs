// Stand-in for the Unity engine: a script; the host calls its Awake, Start and Update by name.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine)
        {
            Host.Run(this, routine, -1);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }
}
