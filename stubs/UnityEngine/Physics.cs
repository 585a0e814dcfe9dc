// A plain stand-in for the Unity engine: a camera, box colliders for raycasts, no physics simulation.
using System;
using System.Linq;

namespace UnityEngine
{
    // Orthographic: a screen point (x, y) looks from (x, y) on the camera's plane along +z, one world unit a pixel.
    public class Camera : Component
    {
        public static Camera main => GameObject.scene.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Ray ScreenPointToRay(Vector3 pos)
        {
            return new Ray(new Vector3(pos.x, pos.y, transform.position.z), Vector3.forward);
        }
    }

    public record struct Ray(Vector3 origin, Vector3 direction);

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        // Each Collider is the box position ± localScale / 2.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            var nearest = maxDistance;
            foreach (var g in GameObject.scene)
            {
                var collider = g.GetComponent<Collider>();
                if (collider == null) continue;
                System.Numerics.Vector3 half = g.transform.localScale * 0.5f;
                var t1 = ((System.Numerics.Vector3) g.transform.position - half - ray.origin) / ray.direction;
                var t2 = ((System.Numerics.Vector3) g.transform.position + half - ray.origin) / ray.direction;
                var low = System.Numerics.Vector3.Min(t1, t2);
                var high = System.Numerics.Vector3.Max(t1, t2);
                var enter = Math.Max(Math.Max(low.X, low.Y), Math.Max(low.Z, 0));
                if (enter <= Math.Min(high.X, Math.Min(high.Y, high.Z)) && enter <= nearest)
                {
                    nearest = enter;
                    hitInfo.collider = collider;
                }
            }

            return hitInfo.collider != null;
        }
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public Collider collider;

        public Vector3 relativeVelocity;
    }

    public class Rigidbody : Component
    {
        // The force added so far, for the host to read.
        public Vector3 force;

        public void AddRelativeForce(float x, float y, float z)
        {
            force = (System.Numerics.Vector3) force + transform.TransformDirection(x, y, z);
        }
    }
}
