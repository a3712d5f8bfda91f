// A plain stand-in for the Unity engine's scene loading and frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        /// <summary>What makes each build index's objects; the example registers them.</summary>
        public static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        /// <summary>The loaded scene's objects, in the order they were created.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        static int active, pending = -1;

        /// <summary>Takes effect at the start of the next frame.</summary>
        public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;

        public static Scene GetActiveScene() => new Scene { buildIndex = active };

        /// <summary>One frame of 0.02 s.</summary>
        public static void Step()
        {
            if (pending >= 0)
            {
                objects.Clear();
                active = pending;
                pending = -1;
                builders[active]();
            }
            Start();
            if (Time.timeScale > 0)
            {
                Call("FixedUpdate");
                foreach (var body in objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null))
                    body.transform.position += new Vector3(body.velocity.x * 0.02f, body.velocity.y * 0.02f);
            }
            Time.deltaTime = 0.02f * Time.timeScale;
            Call("Update");
            GUI.drawn.Clear();
            Call("OnGUI");
            Start();
            Input.horizontal = 0;
            Input.pressed.Clear();
            Input.released.Clear();
            GUI.clicked = null;
        }

        /// <summary>Starts the scripts shown since the last pass, as the engine does before their first update.</summary>
        static void Start() => Call("Start", script => !script.started && (script.started = true));

        /// <summary>Calls a lifecycle method by name on the started scripts of active objects.</summary>
        static void Call(string method, Func<MonoBehaviour, bool> which = null)
        {
            foreach (var obj in objects.ToList())
                foreach (var script in obj.components.OfType<MonoBehaviour>().ToList())
                    if (obj.activeSelf && (which ?? (s => s.started))(script))
                        script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
        }
    }
}
