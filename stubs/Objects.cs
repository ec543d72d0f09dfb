// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only the members that the game's scripts, iTween, the example and
// the tests use, behaving as in Unity where the scripts rely on it.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;
        internal virtual bool gone => destroyed;

        /// <summary>Destroys the object at the end of the frame; a GameObject goes with its children, and its scripts that woke get OnDestroy.</summary>
        public static void Destroy(Object obj)
        {
            if (obj != null) Engine.destroying.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            if (target is GameObject g) g.kept = true;
            else if (target is Component c) c.gameObject.kept = true;
        }

        /// <summary>As in Unity, a destroyed object equals null.</summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.gone, bNull = b is null || b.gone;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        internal bool kept;
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>Deactivating stops the coroutines of the scripts below; their Invokes still run.</summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value) Engine.pending.RemoveAll(p => p.coroutine && !p.owner.gameObject.activeInHierarchy);
        }

        public T AddComponent<T>() where T : Component, new() => Engine.Attach(this, new T());
        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        static IEnumerable<GameObject> Active => Engine.objects.Where(g => g.activeInHierarchy).ToList();
        public static GameObject Find(string name) => Active.FirstOrDefault(g => g.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Active.FirstOrDefault(g => g.tag == tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Active.Where(g => g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        internal override bool gone => destroyed || gameObject.destroyed;

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

        /// <summary>The first T on this object or one of its parents.</summary>
        public T GetComponentInParent<T>() where T : class
        {
            for (Transform t = transform; t is not null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found is not null) return found;
            }
            return null;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Calls the named method after that much game time, even on an inactive object.</summary>
        public void Invoke(string methodName, float time) =>
            Engine.Later(this, time, false, () => Engine.Send(this, methodName), methodName);

        /// <summary>Whether an Invoke of that method is still pending.</summary>
        public bool IsInvoking(string methodName) => Engine.pending.Any(p => p.owner == this && p.method == methodName);

        /// <summary>Runs the routine up to its first yield at once, then on as its waits come due.</summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
    }

    public class Transform : Component, IEnumerable
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;

        /// <summary>World position: the parent's position plus localPosition.</summary>
        public Vector3 position
        {
            get => parentTransform is null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform is null ? value : value - parentTransform.position;
        }

        /// <summary>Setting the parent keeps the world position.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public void Translate(Vector3 translation) => localPosition += translation;

        /// <summary>The direct child of that name, active or not.</summary>
        public Transform FindChild(string name) => children.FirstOrDefault(c => c.name == name);

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }
}
