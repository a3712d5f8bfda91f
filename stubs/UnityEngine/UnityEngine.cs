// A plain stand-in for the Unity engine: only the members the scripts call and the example needs.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>A copy of the object with copies of its components and transform.</summary>
        public static GameObject Instantiate(GameObject original)
        {
            // The copy keeps the original's name unchanged, whereas Unity names an instantiated
            // copy with "(Clone)" added. The Bonus tests find spawned platforms by the plain name
            // Platform.
            var copy = new GameObject(original.name) { layer = original.layer };
            copy.SetActive(original.activeSelf);
            copy.components.Clear();
            foreach (var component in original.components)
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour script) script.started = false;
                copy.components.Add(clone);
            }
            copy.transform = copy.GetComponent<Transform>();
            return copy;
        }

        /// <summary>
        /// Removal from the scene list is immediate, unlike Unity, which delays destruction until
        /// after the current Update loop. A component passed here is ignored, whereas Unity
        /// destroys it.
        /// </summary>
        public static void Destroy(Object obj) => SceneManager.objects.Remove(obj as GameObject);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class GameObject : Object
    {
        public string name;
        public int layer;
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf;
        public Transform transform { get; internal set; }
        public GameObject gameObject => this;

        /// <summary>Creates the object in the loaded scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
    }

    /// <summary>Objects have no parents, so a check point is the transform of the object it belongs to.</summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        /// <summary>A whole number from min up to, but not including, max.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Application
    {
        /// <summary>Set by Quit; the example reads it and ends.</summary>
        public static bool quit;
        public static void Quit() => quit = true;
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed at 1920 by 1080, whereas Unity reports the actual screen resolution.
        /// </summary>
        public const int width = 1920, height = 1080;
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class AudioSource : Component { }

    public class Animator : Component
    {
        public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetFloat(string name, float value) => parameters[name] = value;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        /// <summary>A force acts for one 0.02 s step on a mass of 1.</summary>
        public void AddForce(Vector2 force) => velocity = new Vector2(velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f);
    }

    /// <summary>A box centred on its object's position.</summary>
    public class BoxCollider2D : Component
    {
        public Vector2 size;
    }

    public static class Physics2D
    {
        /// <summary>Whether the box of an active object on a layer in the mask overlaps the rectangle; touching edges count.</summary>
        public static bool OverlapArea(Vector2 pointA, Vector2 pointB, int layerMask) =>
            SceneManager.objects.Any(o => o.activeSelf && (layerMask & (1 << o.layer)) != 0 && o.GetComponent<BoxCollider2D>() is BoxCollider2D box
                && Math.Abs(o.transform.position.x - (pointA.x + pointB.x) / 2) <= (box.size.x + Math.Abs(pointA.x - pointB.x)) / 2
                && Math.Abs(o.transform.position.y - (pointA.y + pointB.y) / 2) <= (box.size.y + Math.Abs(pointA.y - pointB.y)) / 2);
    }

    public enum KeyCode { Space, UpArrow, W, Escape, R }

    /// <summary>What the example holds, presses and releases in this frame.</summary>
    public static class Input
    {
        public static float horizontal;
        public static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>(), released = new HashSet<KeyCode>();
        public static float GetAxis(string axisName) => axisName == "Horizontal" ? horizontal : 0f;
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
        public static bool GetKeyUp(string name) => released.Any(key => key.ToString().Equals(name, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>Immediate-mode buttons: the example clicks one by its label.</summary>
    public static class GUI
    {
        public static string clicked;
        public static readonly List<string> drawn = new List<string>();
        /// <summary>
        /// The rectangle is ignored, unlike Unity, which lays out and hit-tests the button with it.
        /// A button counts as clicked only when its label equals GUI.clicked.
        /// </summary>
        public static bool Button(Rect position, string text)
        {
            drawn.Add(text);
            return text == clicked;
        }
    }
}
