// Stand-in for the Unity engine: sprites, materials, renderers and particle systems. Nothing is drawn;
// each keeps what it is given.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object
    {
        public Bounds bounds { get; private set; }

        /// <summary>
        /// A blank sprite of the given size in world units.
        /// </summary>
        public Sprite(string name, float width, float height)
        {
            // Unity's Sprite has no public constructor, since sprites come from Sprite.Create;
            // this stub builds one directly, with its bounds centred on zero.
            this.name = name;
            bounds = new Bounds(Vector3.zero, new Vector3(width, height, 0));
        }
    }

    public class Material : Object
    {
        public Material(string name) { this.name = name; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public string sortingLayerName = "Default";
        public int sortingOrder;

        public override string ToString()
        {
            return GetType().Name + (enabled ? " enabled" : " disabled") + " layer " + sortingLayerName + " order " + sortingOrder;
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;

        public override string ToString() { return base.ToString() + " sprite " + (sprite == null ? "-" : sprite.name) + " " + color; }
    }

    public class LineRenderer : Renderer
    {
        List<Vector3> points = new List<Vector3>();
        public float startWidth = 1, endWidth = 1;
        public Color startColor = Color.white, endColor = Color.white;
        public Material material;

        public int positionCount
        {
            get { return points.Count; }
            set
            {
                while (points.Count < value) points.Add(Vector3.zero);
                points.RemoveRange(value, points.Count - value);
            }
        }

        public void SetPosition(int index, Vector3 position) { points[index] = position; }
        public Vector3 GetPosition(int index) { return points[index]; }

        internal override void OnCopied() { points = new List<Vector3>(points); }

        public override string ToString()
        {
            return base.ToString() + " points " + string.Join(" ", points) + " width " + startWidth + ".." + endWidth
                + " colour " + startColor + " material " + (material == null ? "-" : material.name);
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true here until Stop; in Unity a system that does not loop stops playing
        /// once its duration has run and its particles are gone.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public override string ToString() { return "ParticleSystem " + (isPlaying ? "playing" : "stopped"); }
    }
}
