// Stand-in for Unity's 2D physics: plain axis-aligned boxes, gravity, solid contacts that stop a
// moving body, and the trigger and collision messages the game's scripts listen for.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
        internal Vector2 size = new Vector2(1f, 1f);

        public Bounds bounds { get { return new Bounds(transform.position + offset, size); } }
    }

    public class BoxCollider2D : Collider2D { }

    /// <summary>
    /// Treated as the same box as BoxCollider2D, not as the polygon's own shape, which Unity uses.
    /// </summary>
    public class PolygonCollider2D : Collider2D { }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    internal static class Physics2D
    {
        /// <summary>
        /// Gravity always points straight down at 9.81 and cannot be changed, unlike Unity's
        /// settable Physics2D.gravity.
        /// </summary>
        const float Gravity = 9.81f, Skin = 1e-3f;
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        internal static void Reset() { touching.Clear(); }

        static bool Overlap(Bounds a, Bounds b, float margin)
        {
            return a.min.x < b.max.x + margin && b.min.x < a.max.x + margin && a.min.y < b.max.y + margin && b.min.y < a.max.y + margin;
        }

        internal static void Step(float dt)
        {
            var colliders = new List<Collider2D>();
            var bodies = new List<Rigidbody2D>();
            foreach (Component c in Engine.components)
            {
                if (c is Collider2D col && Engine.Live(col))
                    colliders.Add(col);
                else if (c is Rigidbody2D rb && Engine.Live(rb))
                    bodies.Add(rb);
            }
            foreach (Rigidbody2D body in bodies)
            {
                body.velocity.y -= Gravity * body.gravityScale * dt;
                Move(body, colliders, new Vector3(body.velocity.x * dt, 0f), true);
                Move(body, colliders, new Vector3(0f, body.velocity.y * dt), false);
            }
            var moving = new HashSet<GameObject>(bodies.ConvertAll(b => b.gameObject));
            var now = new HashSet<(Collider2D, Collider2D)>();
            var begun = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject || (!moving.Contains(a.gameObject) && !moving.Contains(b.gameObject)))
                        continue;
                    bool trigger = a.isTrigger || b.isTrigger;
                    if (!Overlap(a.bounds, b.bounds, trigger ? 0f : Skin))
                        continue;
                    now.Add((a, b));
                    if (!touching.Contains((a, b)))
                        begun.Add((a, b));
                }
            touching = now;
            // Only the Enter messages are sent; the Stay and Exit messages Unity also sends never
            // come here.
            foreach (var (a, b) in begun)
            {
                if (a.isTrigger || b.isTrigger)
                {
                    Tell(a.gameObject, "OnTriggerEnter2D", b);
                    Tell(b.gameObject, "OnTriggerEnter2D", a);
                }
                else
                {
                    Tell(a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
                    Tell(b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
                }
            }
        }

        static void Tell(GameObject go, string message, object argument)
        {
            foreach (Component c in go.components.ToArray())
                if (!c.destroyed && !go.destroyed)
                    Engine.Send(c, message, argument);
        }

        /// <summary>Moves a body along one axis; a solid box stops on the surface of another solid box.</summary>
        static void Move(Rigidbody2D body, List<Collider2D> colliders, Vector3 delta, bool alongX)
        {
            if (delta.x == 0f && delta.y == 0f)
                return;
            Transform t = body.transform;
            t.position = t.position + delta;
            foreach (Collider2D mine in colliders)
            {
                if (mine.gameObject != body.gameObject || mine.isTrigger)
                    continue;
                foreach (Collider2D other in colliders)
                {
                    if (other.isTrigger || other.gameObject == body.gameObject || !Overlap(mine.bounds, other.bounds, -Skin))
                        continue;
                    Bounds before = new Bounds(mine.bounds.center - delta, mine.bounds.size);
                    if (Overlap(before, other.bounds, -Skin))
                        continue;
                    Bounds m = mine.bounds, o = other.bounds;
                    if (alongX)
                    {
                        t.position = t.position + new Vector3(delta.x > 0 ? o.min.x - m.max.x : o.max.x - m.min.x, 0f);
                        body.velocity.x = 0f;
                    }
                    else
                    {
                        t.position = t.position + new Vector3(0f, delta.y > 0 ? o.min.y - m.max.y : o.max.y - m.min.y);
                        body.velocity.y = 0f;
                    }
                }
            }
        }
    }
}
