// Stand-in for Unity's engine (UnityEngine), not the engine itself: a plain world whose one surface
// is the ground plane y = 0, seen by a camera that looks straight down, one world unit to a pixel.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public class Object
    {
        public string name;
        /// <summary>
        /// Unity copies the original's components and position; this stub returns a fresh
        /// GameObject that takes only the name plus "(Clone)".
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object => (T)(Object)new GameObject(original.name + "(Clone)");
        public static T[] FindObjectsOfType<T>() where T : Object => GameObject.scene.OfType<T>().ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class MonoBehaviour : Component { }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        public Transform transform;
        public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); scene.Add(this); }
        public T AddComponent<T>() where T : Component, new() => new T { gameObject = this };
    }

    public enum RigidbodyInterpolation { None, Interpolate }

    public class Rigidbody : Component
    {
        public RigidbodyInterpolation interpolation;
        public float mass, drag, angularDrag;
    }

    public class Camera : Component
    {
        public static Camera main;
        public Ray ScreenPointToRay(Vector3 pos) => new Ray(transform.position + new Vector3(pos.x, 0, pos.y), new Vector3(0, -1, 0));
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            // Unity tests colliders; here only the plane y = 0 is hit, whenever it lies at or
            // ahead of the ray origin.
            float distance = -ray.origin.y / ray.direction.y;
            hitInfo = new RaycastHit { point = ray.origin + ray.direction * distance };
            return distance >= 0;
        }
    }

    public class AssetBundle : Object
    {
        string[] assets;
        /// <summary>
        /// Unity reads a bundle format; here the file is just one asset name per line.
        /// </summary>
        public static AssetBundle LoadFromFile(string path) => File.Exists(path) ? new AssetBundle { assets = File.ReadAllLines(path) } : null;
        public void Unload(bool unloadAllLoadedObjects) => assets = null;
        public T LoadAsset<T>(string name) where T : Object => assets != null && assets.Contains(name) ? (T)(Object)new GameObject(name) : null;
    }
}
