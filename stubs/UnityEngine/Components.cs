// Stand-in for the Unity engine, which can't be had here: the built-in components and value types
// the game's scripts use, with the members they call and what the host and tests read back.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation;
        public Transform parent;
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    // Maps screen to world one to one.
    public class Camera : Behaviour
    {
        /// <summary>
        /// Camera.main is always this one object, where Unity returns the camera tagged MainCamera
        /// or null.
        /// </summary>
        public static Camera main { get; } = new Camera();
        public Vector3 WorldToScreenPoint(Vector3 position) => position;
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public class Animation : Behaviour
    {
        string clip;
        /// <summary>
        /// Play and CrossFade only store the name, needing no clip and doing no blend; IsPlaying
        /// stays true for the last name stored until another replaces it, whereas Unity's clips
        /// must exist and end.
        /// </summary>
        public void Play(string animation) => clip = animation;
        public void CrossFade(string animation) => clip = animation;
        public bool IsPlaying(string name) => clip == name;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public void SetInteger(string name, int value) => ints[name] = value;
        public int GetInteger(string name) => ints.TryGetValue(name, out var value) ? value : 0;
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public bool isPlaying { get; private set; }
        public AudioClip oneShot { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip clip) => oneShot = clip;
    }

    public class AudioClip : Object { }

    public class Sprite : Object { }

    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
        public Vector2 GetTextureOffset(string name) => offsets.TryGetValue(name, out var value) ? value : default;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Collider : Behaviour { }

    // A box of its size around its transform's position.
    public class BoxCollider : Collider
    {
        /// <summary>
        /// The box uses size as given and ignores the transform's scale and rotation, which Unity
        /// applies to a BoxCollider.
        /// </summary>
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool Holds(Vector3 point) =>
            Near(point.x, transform.position.x, size.x) && Near(point.y, transform.position.y, size.y);

        internal bool Overlaps(BoxCollider other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            return Near(a.x, b.x, size.x + other.size.x) && Near(a.y, b.y, size.y + other.size.y) && Near(a.z, b.z, size.z + other.size.z);
        }

        static bool Near(float a, float b, float extent) => Math.Abs(a - b) < extent / 2;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public override string ToString() => $"({x}, {y})";
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y) : this(x, y, 0) { }
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
            float distance = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
            if (distance <= maxDistanceDelta || distance == 0) return target;
            float k = maxDistanceDelta / distance;
            return new Vector3(current.x + dx * k, current.y + dy * k, current.z + dz * k);
        }

        // Approximate, as in Unity.
        public static bool operator ==(Vector3 a, Vector3 b)
        {
            float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
            return dx * dx + dy * dy + dz * dz < 1e-10f;
        }
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object other) => other is Vector3 v && this == v;
        public override int GetHashCode() => (x, y, z).GetHashCode();
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }
}
