// Stand-in for the Unity engine: components that hold what would be drawn or played. Nothing is
// rendered; a collider is a box of the host's size at its transform's position; sound is printed.
using System;

namespace UnityEngine
{
    public class Material
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class SpriteRenderer : Component
    {
        public Material material = new Material();

        internal override Component Copy(GameObject owner)
        {
            var copy = (SpriteRenderer)base.Copy(owner);
            copy.material = new Material { color = material.color };
            return copy;
        }
    }

    public class GUIText : Component
    {
        public string text = "";
        public int fontSize;
        public Vector2 pixelOffset;
    }

    public class GUITexture : Component
    {
        public Rect pixelInset;
    }

    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Overlaps(Collider2D other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            return Math.Abs(a.x - b.x) < (size.x + other.size.x) / 2 && Math.Abs(a.y - b.y) < (size.y + other.size.y) / 2;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        /// <summary>The speaker's stand-in: prints the clip's name.</summary>
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("sound: " + clip.name);
        }
    }
}
