// Stand-in for the Unity engine: 2D colliders and bodies, the zero-length ray, and collisions.
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component { }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Transform transform { get { return collider == null ? null : collider.transform; } }
        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public static class Physics2D
    {
        /// <summary>
        /// With a zero direction: the box collider under the point, scaled with its object, else a
        /// hit that is false.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            foreach (BoxCollider2D box in Object.FindObjectsOfType<BoxCollider2D>().Where(b => b.enabled))
            {
                Vector3 c = box.transform.position, s = box.transform.lossyScale;
                if (System.Math.Abs(origin.x - c.x) <= System.Math.Abs(box.size.x * s.x) / 2 && System.Math.Abs(origin.y - c.y) <= System.Math.Abs(box.size.y * s.y) / 2)
                    return new RaycastHit2D { collider = box };
            }
            return new RaycastHit2D();
        }
    }

    public class Collision
    {
        /// <summary>
        /// The other object of the contact.
        /// </summary>
        public GameObject gameObject { get; private set; }

        public Collision(GameObject other) { gameObject = other; }
    }
}
