// Stand-in for the Unity engine's components and services (SpriteRenderer, Sprite, Animator,
// AudioSource, Collider2D, Rigidbody2D, Camera, Input, Application): only the members that the
// game's scripts, iTween, the example and the tests use.
namespace UnityEngine
{
    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
        public int sortingOrder;
        public bool enabled = true;
    }

    public class Animator : Behaviour
    {
        /// <summary>The last state played (the host reads it; Unity shows it in its window).</summary>
        public string state;
        public void Play(string stateName) => state = stateName;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;
    }

    /// <summary>A box of size around the object's position; it sends trigger and mouse messages.</summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Holds(Vector3 point)
        {
            Vector3 p = transform.position;
            return System.Math.Abs(point.x - p.x) * 2 < size.x && System.Math.Abs(point.y - p.y) * 2 < size.y;
        }

        internal bool Overlaps(Collider2D other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            return System.Math.Abs(a.x - b.x) * 2 < size.x + other.size.x
                && System.Math.Abs(a.y - b.y) * 2 < size.y + other.size.y;
        }
    }

    /// <summary>The object falls at 9.81 * gravityScale units/s²; the game's bodies start held still.</summary>
    public class Rigidbody2D : Component
    {
        public float gravityScale;
        internal float speed;
    }

    /// <summary>A 2D camera whose screen points are the world points.</summary>
    public class Camera
    {
        public static Camera main { get; } = new Camera();
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
        public Vector3 WorldToScreenPoint(Vector3 position) => position;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        internal static bool held, down, up;
        public static bool GetMouseButton(int button) => button == 0 && held;
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;
    }

    public static class Application
    {
        internal static string loading;
        public static string loadedLevelName { get; internal set; } = "";

        /// <summary>Loads the scene at the end of the frame.</summary>
        public static void LoadLevel(string name) => loading = name;
    }
}
