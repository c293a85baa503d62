// Stands in for the Unity engine: the built-in components the scripts use. There is no renderer
// and no speaker: state is read back by the host, and a played sound prints one line.
using System;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;

        public void Play()
        {
            Console.WriteLine("sound: " + name);
        }
    }

    public class BoxCollider2D : Behaviour
    {
    }

    public enum ForceMode2D
    {
        Impulse
    }

    // Moves its object each frame by its velocity, pulled down by gravity times gravityScale.
    public class Rigidbody2D : Component
    {
        public float gravityScale = 1f;
        public Vector3 velocity;

        public void AddForce(Vector3 force, ForceMode2D mode)
        {
            velocity += force;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}
