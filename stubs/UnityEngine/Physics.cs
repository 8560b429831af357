// Stand-in for Unity's physics engine, plain: one step a frame, bodies fall under gravity and move
// by their velocity; overlapping boxes give OnTriggerEnter (either one a trigger) or
// OnCollisionEnter / OnCollisionStay (both solid: the moving body is pushed out, loses its speed into
// the other and is slowed by friction while it touches). Messages go to the collider's object and
// its body's object. No joints, no turning.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Physics
    {
        private const float Friction = 1f;
        private static readonly HashSet<(int, int)> ignoredLayers = new HashSet<(int, int)>();
        private static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
        {
            (int, int) pair = (Math.Min(layer1, layer2), Math.Max(layer1, layer2));
            if (ignore)
            {
                ignoredLayers.Add(pair);
            }
            else
            {
                ignoredLayers.Remove(pair);
            }
        }

        public static bool GetIgnoreLayerCollision(int layer1, int layer2)
        {
            return ignoredLayers.Contains((Math.Min(layer1, layer2), Math.Max(layer1, layer2)));
        }

        internal static void Clear()
        {
            ignoredLayers.Clear();
            touching.Clear();
            gravity = new Vector3(0f, -9.81f, 0f);
        }

        internal static void Step(GameObject[] objects)
        {
            float dt = Time.fixedDeltaTime;
            List<(Collider collider, Rigidbody body)> moving = new List<(Collider, Rigidbody)>();
            List<Collider> still = new List<Collider>();
            foreach (GameObject gameObject in objects)
            {
                if (!gameObject.activeInHierarchy)
                {
                    continue;
                }
                foreach (Component component in gameObject.components)
                {
                    if (component is Rigidbody body && !body.isKinematic)
                    {
                        body.velocity += gravity * dt;
                        body.transform.position += body.velocity * dt;
                    }
                    else if (component is Collider collider && collider.enabled)
                    {
                        Rigidbody attached = collider.attachedRigidbody;
                        if (attached != null)
                        {
                            moving.Add((collider, attached));
                        }
                        else
                        {
                            still.Add(collider);
                        }
                    }
                }
            }

            HashSet<(Collider, Collider)> nowTouching = new HashSet<(Collider, Collider)>();
            List<Action> messages = new List<Action>();
            for (int i = 0; i < moving.Count; i++)
            {
                for (int j = i + 1; j < moving.Count; j++)
                {
                    if (moving[i].body != moving[j].body)
                    {
                        Test(moving[i].collider, moving[i].body, moving[j].collider, moving[j].body, nowTouching, messages);
                    }
                }
                foreach (Collider other in still)
                {
                    Test(moving[i].collider, moving[i].body, other, null, nowTouching, messages);
                }
            }
            touching = nowTouching;
            foreach (Action message in messages)
            {
                message();
            }
        }

        private static void Test(Collider a, Rigidbody bodyA, Collider b, Rigidbody bodyB, HashSet<(Collider, Collider)> nowTouching, List<Action> messages)
        {
            if (GetIgnoreLayerCollision(a.gameObject.layer, b.gameObject.layer))
            {
                return;
            }
            bool dynamicA = !bodyA.isKinematic;
            bool dynamicB = bodyB != null && !bodyB.isKinematic;
            bool trigger = a.isTrigger || b.isTrigger;
            if (!trigger && !dynamicA && !dynamicB)
            {
                return;
            }
            a.GetBox(out Vector3 minA, out Vector3 maxA);
            b.GetBox(out Vector3 minB, out Vector3 maxB);
            Vector3 overlap = new Vector3(
                Math.Min(maxA.x, maxB.x) - Math.Max(minA.x, minB.x),
                Math.Min(maxA.y, maxB.y) - Math.Max(minA.y, minB.y),
                Math.Min(maxA.z, maxB.z) - Math.Max(minA.z, minB.z));
            if (overlap.x <= 0f || overlap.y <= 0f || overlap.z <= 0f)
            {
                return;
            }
            (Collider, Collider) pair = a.GetInstanceID() < b.GetInstanceID() ? (a, b) : (b, a);
            nowTouching.Add(pair);
            bool entered = !touching.Contains(pair);
            if (trigger)
            {
                if (entered)
                {
                    messages.Add(() => Send(a, bodyA, "OnTriggerEnter", b));
                    messages.Add(() => Send(b, bodyB, "OnTriggerEnter", a));
                }
                return;
            }

            // Pushes out along the axis of least overlap, away from the other box.
            Vector3 normal;
            float depth;
            if (overlap.x < overlap.y && overlap.x < overlap.z)
            {
                normal = new Vector3(Math.Sign((minA.x + maxA.x) - (minB.x + maxB.x)) >= 0 ? 1f : -1f, 0f, 0f);
                depth = overlap.x;
            }
            else if (overlap.y < overlap.z)
            {
                normal = new Vector3(0f, Math.Sign((minA.y + maxA.y) - (minB.y + maxB.y)) >= 0 ? 1f : -1f, 0f);
                depth = overlap.y;
            }
            else
            {
                normal = new Vector3(0f, 0f, Math.Sign((minA.z + maxA.z) - (minB.z + maxB.z)) >= 0 ? 1f : -1f);
                depth = overlap.z;
            }
            if (dynamicA && dynamicB)
            {
                Resolve(bodyA, normal, depth * 0.5f, bodyB);
                Resolve(bodyB, -normal, depth * 0.5f, null);
            }
            else if (dynamicA)
            {
                Resolve(bodyA, normal, depth, null);
            }
            else
            {
                Resolve(bodyB, -normal, depth, null);
            }
            string message = entered ? "OnCollisionEnter" : "OnCollisionStay";
            messages.Add(() => Send(a, bodyA, message, new Collision(b)));
            messages.Add(() => Send(b, bodyB, message, new Collision(a)));
        }

        /// <summary>
        /// Moves the body out, takes away its speed into the contact (handing it to a moving
        /// other body) and slows its sliding by friction.
        /// </summary>
        private static void Resolve(Rigidbody body, Vector3 normal, float depth, Rigidbody other)
        {
            body.transform.position += normal * depth;
            Vector3 velocity = body.velocity;
            float into = Vector3.Dot(velocity, normal);
            if (into < 0f)
            {
                velocity -= normal * into;
                if (other != null)
                {
                    other.velocity += normal * into;
                }
            }
            Vector3 sliding = velocity - normal * Vector3.Dot(velocity, normal);
            float speed = sliding.magnitude;
            if (speed > 0f)
            {
                float slowed = Math.Max(0f, speed - Friction * gravity.magnitude * Time.fixedDeltaTime);
                velocity -= sliding * (1f - slowed / speed);
            }
            body.velocity = velocity;
        }

        /// <summary>
        /// Nothing is sent for a contact whose collider was turned off by an earlier message of the
        /// same step.
        /// </summary>
        private static void Send(Collider collider, Rigidbody body, string message, object argument)
        {
            Collider other = argument is Collision collision ? collision.collider : (Collider)argument;
            if (!collider.enabled || !other.enabled)
            {
                return;
            }
            collider.gameObject.SendMessage(message, argument);
            if (body != null && body.gameObject != collider.gameObject)
            {
                body.gameObject.SendMessage(message, argument);
            }
        }
    }
}
