// A stand-in for the Unity engine: objects, components and the hierarchy, without rendering.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// Copies the object with its children and components; a copied Button gets its own
        /// onClick.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            // Unity also clones a component passed here and runs Awake on an active clone; this
            // stub casts to GameObject and calls no Awake.
            return (T)(Object)copy((GameObject)(Object)original, original.name + "(Clone)", parent);
        }

        static GameObject copy(GameObject original, string name, Transform parent)
        {
            GameObject go = new GameObject(name);
            go.tag = original.tag;
            go.activeSelf = original.activeSelf;
            go.transform.SetParent(parent);
            go.transform.position = original.transform.position;
            foreach (Component c in original.components.Skip(1))
            {
                go.components.Add(c.copyTo(go));
            }
            foreach (Transform child in original.transform)
            {
                copy(child.gameObject, child.gameObject.name, go.transform);
            }
            return go;
        }

        /// <summary>
        /// Takes effect at once: the object and its children leave the scene.
        /// </summary>
        public static void Destroy(Object obj)
        {
            // Unity also accepts a component here; this cast throws for one.
            GameObject go = (GameObject)obj;
            foreach (Transform child in go.transform.children.ToArray())
            {
                Destroy(child.gameObject);
            }
            go.transform.SetParent(null);
            GameObject.live.Remove(go);
            go.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        /// <summary>
        /// Every live GameObject, or every component of theirs, in the order they were made.
        /// </summary>
        public static T[] FindObjectsOfType<T>(bool includeInactive = false) where T : Object
        {
            IEnumerable<GameObject> objs = GameObject.live.Where(go => includeInactive || go.activeInHierarchy);
            return objs.SelectMany(go => go.components.Cast<Object>().Prepend(go)).OfType<T>().ToArray();
        }

        public static implicit operator bool(Object obj)
        {
            return !(obj is null) && !obj.destroyed;
        }

        // As in the engine, a destroyed object compares equal to null.
        public static bool operator ==(Object x, Object y)
        {
            return ReferenceEquals(x, y) || (!x && !y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            return other is Object o && this == o;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> live = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public string tag = "Untagged";
        public bool activeSelf = true;
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            live.Add(this);
        }

        public GameObject gameObject => this;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            // Unity would run OnEnable or OnDisable on a change; nothing runs here.
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Unity runs Awake on a component added to an active object; this stub calls nothing.
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name)
        {
            return live.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // Unity throws for a tag that is not defined; this stub gives an empty array.
            return live.Where(go => go.tag == tag && go.activeInHierarchy).ToArray();
        }

        /// <summary>
        /// Calls the named method, private or public, on each MonoBehaviour of this object.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
            {
                MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
                // A method no component has is skipped silently here; Unity by default logs an
                // error when nothing receives the message.
                method?.Invoke(behaviour, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component copyTo(GameObject go)
        {
            Component c = (Component)MemberwiseClone();
            c.gameObject = go;
            return c;
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 position;

        public Transform parent { get; private set; }

        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }
    }
}
