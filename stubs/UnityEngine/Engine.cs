// Stands in for the Unity engine: the scene, the frame loop that sends the scripts their messages,
// the pointer, and the scenes the host registers by name.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        // The loaded scene's objects; prefabs are kept out of it.
        public static readonly List<GameObject> scene = new List<GameObject>();
        // The object under the mouse pointer, set by the host.
        public static GameObject pointer;
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        private static GameObject lastHit;

        public static GameObject Prefab(GameObject obj)
        {
            scene.Remove(obj);
            return obj;
        }

        // One frame: Awake then Start for new scripts, the mouse messages, every Update, physics,
        // then Destroy and a scene load take effect.
        public static void Frame(bool release = false)
        {
            List<MonoBehaviour> fresh = new List<MonoBehaviour>();
            foreach (GameObject obj in scene.ToArray())
            {
                foreach (MonoBehaviour script in obj.GetComponents<MonoBehaviour>())
                {
                    if (!script.started) fresh.Add(script);
                }
            }
            foreach (MonoBehaviour script in fresh)
            {
                Send(script, "Awake");
            }
            foreach (MonoBehaviour script in fresh)
            {
                script.started = true;
                Send(script, "Start");
            }

            BoxCollider2D collider = pointer?.GetComponent<BoxCollider2D>();
            GameObject hit = scene.Contains(pointer) && collider != null && collider.enabled ? pointer : null;
            if (lastHit != null && lastHit != hit && scene.Contains(lastHit)) Send(lastHit, "OnMouseExit");
            lastHit = hit;
            Input.released = release;
            if (hit != null)
            {
                Send(hit, "OnMouseOver");
                if (release) Send(hit, "OnMouseUp");
            }

            foreach (GameObject obj in scene.ToArray())
            {
                foreach (MonoBehaviour script in obj.GetComponents<MonoBehaviour>())
                {
                    if (script.started && script.enabled) Send(script, "Update");
                }
            }
            Input.released = false;

            foreach (GameObject obj in scene)
            {
                Rigidbody2D body = obj.GetComponent<Rigidbody2D>();
                if (body == null) continue;
                body.velocity += new Vector3(0, -9.81f * body.gravityScale, 0) * Time.deltaTime;
                obj.transform.position += body.velocity * Time.deltaTime;
            }

            scene.RemoveAll(destroyed.Contains);
            destroyed.Clear();
            if (SceneManager.pending != null)
            {
                scene.Clear();
                lastHit = null;
                SceneManager.Build();
            }
        }

        private static void Send(GameObject obj, string message)
        {
            foreach (MonoBehaviour script in obj.GetComponents<MonoBehaviour>())
            {
                if (script.started) Send(script, message);
            }
        }

        // Messages are the scripts' own methods, found by name, private or public.
        private static void Send(MonoBehaviour script, string message)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static string pending;

        public static string sceneName { get; private set; }

        // The host lays out a scene by code that makes its objects.
        public static void Register(string name, Action build)
        {
            scenes[name] = build;
        }

        // The scene's objects replace the loaded ones at the end of the frame.
        public static void LoadScene(string name)
        {
            pending = name;
        }

        internal static void Build()
        {
            sceneName = pending;
            pending = null;
            scenes[sceneName]();
        }
    }
}
