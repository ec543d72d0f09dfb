// The host's side of the Unity engine stand-in (no Unity API): it holds the scene's objects,
// steps frames in Unity's order (Awake for every script before any Start), presses, moves and releases the pointer, clears the scene, and
// holds a builder a scene name for Application.LoadLevel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The length of one frame in seconds.</summary>
        public const float frame = 0.02f;

        /// <summary>A builder a scene name: it creates the scene's objects when the scene loads.</summary>
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

        internal sealed class Pending
        {
            public MonoBehaviour owner;
            public double due;
            public long order;
            public bool coroutine;
            public string method;
            public Action act;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroying = new List<Object>();
        internal static readonly List<Pending> pending = new List<Pending>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static GameObject pressed;
        static long order;
        static double now;

        /// <summary>Puts a component made by the host on an object.</summary>
        public static T Attach<T>(GameObject owner, T component) where T : Component
        {
            component.gameObject = owner;
            owner.components.Add(component);
            return component;
        }

        /// <summary>Destroys every object, forgets the scene builders, and starts time and input anew.</summary>
        public static void Clear()
        {
            foreach (GameObject g in objects) g.destroyed = true;
            objects.Clear();
            destroying.Clear();
            pending.Clear();
            touching.Clear();
            scenes.Clear();
            pressed = null;
            now = 0;
            Time.time = Time.deltaTime = 0;
            Input.held = Input.down = Input.up = false;
            Application.loading = null;
            Application.loadedLevelName = "";
        }

        public static void Run(float seconds)
        {
            double end = now + seconds - 1e-6;
            while (now < end) Step();
        }

        public static void Press(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.held = Input.down = true;
            Step();
        }

        public static void Move(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Step();
        }

        public static void Release()
        {
            Input.held = false;
            Input.up = true;
            Step();
        }

        /// <summary>One frame: time, Awake, Start, physics, the pointer, Update, Invokes and coroutines, destroys, a scene load.</summary>
        public static void Step()
        {
            now += frame;
            Time.time = (float)now;
            Time.deltaTime = frame;
            // Awake waits until the next Step for objects made since the last one, unlike Unity,
            // which calls it inside AddComponent or during the scene load. A field set right after
            // AddComponent is therefore already seen by Awake here.
            foreach (MonoBehaviour b in Behaviours())
                if (!b.awoken && !b.gone && b.gameObject.activeInHierarchy)
                {
                    b.awoken = true;
                    Send(b, "Awake");
                }
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && b.enabled && !b.gone && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            Physics();
            Pointer();
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && b.enabled && !b.gone && b.gameObject.activeInHierarchy) Send(b, "Update");
            foreach (Pending p in pending.Where(p => p.due <= now + 1e-6).OrderBy(p => p.due).ThenBy(p => p.order).ToList())
                if (pending.Remove(p) && !p.owner.gone) p.act();
            Input.down = Input.up = false;
            foreach (Object o in destroying.ToList()) Remove(o);
            destroying.Clear();
            pending.RemoveAll(p => p.owner.gone);
            Load();
        }

        static List<MonoBehaviour> Behaviours() =>
            objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        /// <summary>
        /// Trigger messages go to any two enabled colliders whose boxes overlap, with no
        /// Rigidbody2D needed, unlike Unity, which needs a Rigidbody2D on one of them.
        /// OnTriggerExit2D is never sent, and falling bodies pass through colliders instead of
        /// being stopped.
        /// </summary>
        static void Physics()
        {
            foreach (GameObject g in objects.Where(g => g.activeInHierarchy).ToList())
            {
                Rigidbody2D body = g.GetComponent<Rigidbody2D>();
                if (body is null || body.gravityScale == 0) continue;
                body.speed += 9.81f * body.gravityScale * frame;
                g.transform.localPosition.y -= body.speed * frame;
            }
            List<Collider2D> colliders = objects.Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
            var overlapping = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (colliders[i].Overlaps(colliders[j])) overlapping.Add((colliders[i], colliders[j]));
            HashSet<(Collider2D, Collider2D)> before = touching;
            touching = new HashSet<(Collider2D, Collider2D)>(overlapping);
            foreach ((Collider2D a, Collider2D b) in overlapping)
            {
                if (!before.Contains((a, b)))
                {
                    SendAll(a.gameObject, "OnTriggerEnter2D", b);
                    SendAll(b.gameObject, "OnTriggerEnter2D", a);
                }
                SendAll(a.gameObject, "OnTriggerStay2D", b);
                SendAll(b.gameObject, "OnTriggerStay2D", a);
            }
        }

        /// <summary>A press goes to the object whose collider holds the point, the lowest z, else the newest.</summary>
        static void Pointer()
        {
            // No OnMouseUp is sent on release, unlike Unity, which sends it to the object that was
            // pressed.
            if (Input.down)
            {
                Vector3 point = Input.mousePosition;
                pressed = objects.Select((g, index) => (g, index))
                    .Where(o => o.g.activeInHierarchy && o.g.GetComponent<Collider2D>() is Collider2D c && c.enabled && c.Holds(point))
                    .OrderBy(o => o.g.transform.position.z).ThenByDescending(o => o.index)
                    .Select(o => o.g).FirstOrDefault();
                if (pressed != null) SendAll(pressed, "OnMouseDown");
            }
            else if (Input.held && pressed != null && pressed.activeInHierarchy) SendAll(pressed, "OnMouseDrag");
        }

        static void SendAll(GameObject target, string message, params object[] args)
        {
            foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList()) Send(b, message, args);
        }

        /// <summary>Calls a message by name, private or public; a script's exception is not swallowed.</summary>
        internal static void Send(MonoBehaviour target, string message, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            try
            {
                method.Invoke(target, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        internal static void Later(MonoBehaviour owner, float delay, bool coroutine, Action act, string method = null) =>
            pending.Add(new Pending { owner = owner, due = now + delay, order = order++, coroutine = coroutine, act = act, method = method });

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            float wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
            Later(owner, wait, true, () => Resume(owner, routine));
        }

        static void Remove(Object target)
        {
            if (target is GameObject g)
            {
                foreach (Transform child in g.transform.children.ToList()) Remove(child.gameObject);
                foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().Where(b => b.awoken).ToList()) Send(b, "OnDestroy");
                g.destroyed = true;
                objects.Remove(g);
                g.transform.parent?.children.Remove(g.transform);
            }
            else if (target is Component c)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
        }

        /// <summary>A pending LoadLevel: all but the kept objects go, then the scene's builder makes its objects.</summary>
        static void Load()
        {
            string scene = Application.loading;
            if (scene == null) return;
            Application.loading = null;
            foreach (GameObject g in objects.Where(g => g.transform.parent is null && !g.kept).ToList()) Remove(g);
            Application.loadedLevelName = scene;
            if (scenes.TryGetValue(scene, out Action build)) build();
        }
    }
}
