// Stands in for the Unity engine: objects, their components and the scripts' base classes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        private string objectName;

        public virtual string name { get => objectName; set => objectName = value; }

        // Clones the object with its components and their field values into the scene.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            // Only this object's own components are cloned, not its children, unlike Unity, which
            // copies the whole hierarchy.
            foreach (Component component in original.GetComponents<Component>())
            {
                if (component is Transform) continue;
                Component clone = component.Copy();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            return copy;
        }

        // Takes effect at the end of the frame.
        public static void Destroy(GameObject obj)
        {
            Engine.destroyed.Add(obj);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        /// <summary>
        /// Any tag string is accepted here, unlike Unity, which throws for a tag not defined in the
        /// project.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }

        // A new object is part of the loaded scene; Engine.Prefab takes it out.
        public GameObject(string name, params Type[] componentTypes)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            foreach (Type type in componentTypes) AddComponent(type);
            Engine.scene.Add(this);
        }

        public static GameObject Find(string name)
        {
            return Engine.scene.Find(obj => obj.name == name);
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found) return found;
            }
            return default;
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component component in components)
            {
                if (component is T each) found.Add(each);
            }
            return found.ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag => gameObject.tag;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        // This object's component, or else the nearest parent's.
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default;
        }

        internal Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        /// <summary>
        /// Position is a plain field here, so moving a parent leaves its children where they are,
        /// unlike Unity.
        /// </summary>
        public Transform parent;

        public Vector3 eulerAngles
        {
            // Angles come back exactly as set, so -90 stays -90, unlike Unity, which reads them
            // back within 0 to 360.
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        public Vector3 up => rotation * new Vector3(0, 1, 0);
    }
}
