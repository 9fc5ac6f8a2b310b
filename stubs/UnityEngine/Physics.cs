// Stand-in for the Unity engine: rigid bodies moved by their velocity (no gravity), sphere
// colliders, and the trigger and collision messages between them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Moves active rigid bodies by velocity alone, without Unity's gravity, and messages every
    /// overlapping pair of active sphere colliders, where Unity needs a rigid body on one side.
    /// </summary>
    public enum ForceMode
    {
        Impulse
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        internal Vector3 impulse;

        // Applied at the next physics step; with a mass of 1 an impulse adds to the velocity.
        public void AddForce(Vector3 force, ForceMode mode)
        {
            // The mode is ignored, and mass counts as 1, unlike Unity, which divides an impulse by
            // mass.
            impulse += force;
        }
    }

    // A sphere around its object's position.
    public class Collider : Component
    {
        public bool isTrigger;
        public float radius = 0.5f;
    }

    public class Collision
    {
        public Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
    }

    internal static class Physics
    {
        // The pairs of colliders that overlapped in the last step.
        private static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Step()
        {
            foreach (Rigidbody body in Engine.Active<Rigidbody>())
            {
                body.velocity += body.impulse;
                body.impulse = Vector3.zero;
                body.transform.position += body.velocity * Time.deltaTime;
            }

            List<Collider> colliders = Engine.Active<Collider>();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i];
                    Collider b = colliders[j];
                    if ((a.transform.position - b.transform.position).magnitude >= a.radius + b.radius)
                    {
                        continue;
                    }
                    bool first = !touching.Contains((a, b));
                    now.Add((a, b));
                    if (a.isTrigger || b.isTrigger)
                    {
                        string message = first ? "OnTriggerEnter" : "OnTriggerStay";
                        SendAll(a.gameObject, message, b);
                        SendAll(b.gameObject, message, a);
                    }
                    else if (first)
                    {
                        SendAll(a.gameObject, "OnCollisionEnter", new Collision(b.gameObject));
                        SendAll(b.gameObject, "OnCollisionEnter", new Collision(a.gameObject));
                    }
                }
            }
            touching = now;
        }

        private static void SendAll(GameObject target, string message, object argument)
        {
            foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList())
            {
                Engine.Send(script, message, argument);
            }
        }
    }
}
