// Stand-in for the Unity engine: a scene object holding its components; showing or hiding it is printed.
namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, keep;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public Transform transform { get; private set; }

        public GameObject gameObject => this;

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (!transform.parent || transform.parent.gameObject.activeInHierarchy);

        public static GameObject Find(string name)
        {
            return Host.objects.Find(go => go.name == name && go.activeInHierarchy);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            if (component is Transform t)
            {
                // A RectTransform takes the place of the plain Transform, as in Unity.
                components.Remove(transform);
                components.Insert(0, transform = t);
                return component;
            }
            components.Add(component);
            Host.Wake(this);
            return component;
        }

        public T GetComponent<T>()
        {
            return GetComponents<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public void SetActive(bool value)
        {
            if (active == value)
                return;
            active = value;
            if (!Host.building)
                Console.WriteLine(name + (value ? " shown" : " hidden"));
            // Only Awake is run here, through Host.Wake; Unity also calls OnEnable on showing and
            // OnDisable on hiding, which this stub never does.
            Host.Wake(this);
        }
    }
}
