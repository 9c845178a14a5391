// A plain stand-in for the Unity engine: only the types and members that src/ and example/ call.
// No renderer and no physics engine; example/ plays the engine's part.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

        public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
    }

    public class Transform
    {
        public Vector3 position;

        // Nothing rotates here, so local space is world space.
        public void Translate(float x, float y, float z) => position = new Vector3(position.x + x, position.y + y, position.z + z);
    }

    public class GameObject
    {
        public string tag;
        public bool activeSelf = true;
        public readonly Transform transform = new();
        readonly List<Component> components = new();

        public bool CompareTag(string tag) => this.tag == tag;

        /// <summary>
        /// Only sets the flag; Unity also calls OnEnable or OnDisable on the object's active
        /// scripts, which this stub never does.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            // Unlike Unity, which runs Awake and OnEnable on a new MonoBehaviour at once, this
            // stub only sets gameObject and stores the component.
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component { public bool enabled = true; }

    public class MonoBehaviour : Behaviour { }

    public class Camera : Behaviour { }

    public class Collider : Component { }

    public class Collision { public GameObject gameObject; }

    public static class Time { public static float deltaTime; }

    public static class Input
    {
        // The host fills this with the keys held during the frame.
        public static readonly HashSet<KeyCode> held = new();

        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public enum KeyCode { W, A, S, D, UpArrow, DownArrow, LeftArrow, RightArrow }

    public class SerializeField : Attribute { }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public class SceneManager { }
}
