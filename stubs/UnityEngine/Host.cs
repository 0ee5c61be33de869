// Stand-in for the Unity engine: the host loop that Unity runs around the scripts. It builds the
// registered scenes, runs frames (Start, Update, due coroutines, delayed destroys, scene loads)
// and holds keys.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>How each build index's scene is built, as Unity loads it.</summary>
        public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        public static bool quit;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object obj, double at)> destroys = new List<(Object, double)>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double at, int frame)> routines = new List<(MonoBehaviour, IEnumerator, double, int)>();
        internal static double now;
        internal static int frame, activeScene, pendingScene = -1;
        internal static bool building;
        static AsyncOperation pendingLoad;

        /// <summary>Destroys every object and forgets all that ran, as a new launch would.</summary>
        public static void Clear()
        {
            foreach (GameObject go in objects.ToArray())
                Object.Destroy(go);
            routines.Clear();
            destroys.Clear();
            pendingScene = -1;
            quit = false;
        }

        public static void Frame(float deltaTime)
        {
            frame++;
            now += Time.deltaTime = deltaTime;
            MonoBehaviour[] behaviours = objects.Where(go => go.activeInHierarchy).SelectMany(go => go.GetComponents<MonoBehaviour>()).ToArray();
            foreach (MonoBehaviour mb in behaviours.Where(mb => mb && !mb.started))
            {
                mb.started = true;
                Call(mb, "Start");
            }
            foreach (MonoBehaviour mb in behaviours.Where(mb => mb && mb.gameObject.activeInHierarchy))
                Call(mb, "Update");
            foreach (var r in routines.ToArray())
            {
                routines.Remove(r);
                if (r.owner && r.owner.gameObject.activeInHierarchy)
                    Run(r.owner, r.routine, r.frame, r.at);
            }
            foreach (var d in destroys.Where(d => d.at <= now).ToArray())
            {
                destroys.Remove(d);
                Object.Destroy(d.obj);
            }
            if (pendingScene >= 0)
                Load(pendingScene);
        }

        public static void Hold(KeyCode key, float deltaTime)
        {
            Input.held = key;
            Frame(deltaTime);
            Input.held = KeyCode.None;
        }

        /// <summary>Destroys every object that no DontDestroyOnLoad keeps, then builds the scene.</summary>
        public static void Load(int buildIndex)
        {
            if (pendingLoad != null)
                pendingLoad.isDone = true;
            pendingScene = -1;
            pendingLoad = null;
            foreach (GameObject go in objects.ToArray().Where(go => !Kept(go.transform)))
                Object.Destroy(go);
            activeScene = buildIndex;
            Console.WriteLine("scene " + buildIndex + " loaded");
            building = true;
            scenes[buildIndex]();
            building = false;
            foreach (GameObject go in objects.ToArray())
                Wake(go);
        }

        internal static void Request(int buildIndex, AsyncOperation load)
        {
            pendingScene = buildIndex;
            pendingLoad = load;
        }

        static bool Kept(Transform t)
        {
            return t && (t.gameObject.keep || Kept(t.parent));
        }

        /// <summary>Calls Awake once on each script of an active object that has not woken yet.</summary>
        internal static void Wake(GameObject go)
        {
            if (building || !go.activeInHierarchy)
                return;
            foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>().Where(mb => !mb.awoken))
            {
                mb.awoken = true;
                Call(mb, "Awake");
            }
            foreach (Transform child in go.transform.children.ToArray())
                Wake(child.gameObject);
        }

        /// <summary>Steps a coroutine that is due: null waits a frame, WaitForSeconds waits game time.</summary>
        internal static void Run(MonoBehaviour owner, IEnumerator routine, int startedFrame, double at = 0)
        {
            if (startedFrame == frame || now < at)
            {
                routines.Add((owner, routine, at, startedFrame));
                return;
            }
            if (routine.MoveNext())
                routines.Add((owner, routine, routine.Current is WaitForSeconds wait ? now + wait.seconds : 0, frame));
        }

        static void Call(MonoBehaviour mb, string method)
        {
            mb.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(mb, null);
        }
    }
}
