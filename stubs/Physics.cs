// Stand-in for the Unity engine (not Unity itself; see README.md): box colliders, renderers and
// rigidbodies, overlap events (raised by Engine.Step) and ray casts. Boxes ignore rotation.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
        /// <summary>Stand-in only: the box's size before the object's scale.</summary>
        public Vector3 size = Vector3.one;
        public Bounds bounds => new Bounds(transform.position, Vector3.Scale(size, transform.localScale));
    }

    public class Renderer : Component
    {
        /// <summary>Stand-in only: the drawn box's size before the object's scale.</summary>
        public Vector3 size = Vector3.one;
        public Bounds bounds => new Bounds(transform.position, Vector3.Scale(size, transform.localScale));
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Collision
    {
        public Collision(Collider other) { collider = other; }
        public Collider collider { get; }
        public GameObject gameObject => collider.gameObject;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public static class Physics
    {
        /// <summary>The nearest box the ray enters within maxDistance; a box that holds the origin is ignored.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity)
        {
            hitInfo = default;
            bool found = false;
            Vector3 d = direction.normalized;
            foreach (Collider c in Engine.Colliders())
            {
                Bounds b = c.bounds;
                if (!b.Contains(origin) && Enters(b, origin, d, out float distance) && distance <= maxDistance && (!found || distance < hitInfo.distance))
                {
                    hitInfo = new RaycastHit { collider = c, distance = distance };
                    found = true;
                }
            }
            return found;
        }

        static bool Enters(Bounds b, Vector3 o, Vector3 d, out float near)
        {
            near = 0f;
            float far = float.PositiveInfinity;
            float[] origin = { o.x, o.y, o.z }, dir = { d.x, d.y, d.z }, min = { b.min.x, b.min.y, b.min.z }, max = { b.max.x, b.max.y, b.max.z };
            for (int i = 0; i < 3; i++)
            {
                if (dir[i] == 0f)
                {
                    if (origin[i] < min[i] || origin[i] > max[i]) return false;
                    continue;
                }
                float t1 = (min[i] - origin[i]) / dir[i], t2 = (max[i] - origin[i]) / dir[i];
                near = System.Math.Max(near, System.Math.Min(t1, t2));
                far = System.Math.Min(far, System.Math.Max(t1, t2));
            }
            return near <= far;
        }
    }
}
