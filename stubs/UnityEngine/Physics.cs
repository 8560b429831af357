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
            List<(bool stay, Action send)> messages = new List<(bool, Action)>();
            for (int i = 0; i < moving.Count; i++)
            {
                (Collider collider, Rigidbody body) = moving[i];
                List<(float time, Collider collider, Rigidbody body)> others = new List<(float, Collider, Rigidbody)>();
                for (int j = i + 1; j < moving.Count; j++)
                {
                    if (moving[j].body != body)
                    {
                        others.Add((Meet(collider, body, moving[j].collider, moving[j].body, out _, out _), moving[j].collider, moving[j].body));
                    }
                }
                foreach (Collider other in still)
                {
                    others.Add((Meet(collider, body, other, null, out _, out _), other, null));
                }
                // The boxes met first are met first: a box sliding over the seam of two others rests
                // on the one below before it reaches the edge of the next.
                others.Sort((x, y) => x.time.CompareTo(y.time));
                foreach ((float time, Collider other, Rigidbody otherBody) in others)
                {
                    Test(collider, body, other, otherBody, nowTouching, messages);
                }
            }
            touching = nowTouching;
            // Contacts that begin are told before those that go on, so a stop on the ground in the
            // step of a hit does not hide the hit.
            foreach (bool staying in new[] { false, true })
            {
                foreach ((bool stay, Action send) in messages)
                {
                    if (stay == staying)
                    {
                        send();
                    }
                }
            }
        }

        /// <summary>
        /// When in this step A met B (0 to 1, or -1 when they already overlapped; infinity when they
        /// do not overlap), the way out of B along the axis on which they met (or of least overlap)
        /// and how deep A is in.
        /// </summary>
        private static float Meet(Collider a, Rigidbody bodyA, Collider b, Rigidbody bodyB, out Vector3 normal, out float depth)
        {
            a.GetBox(out Vector3 minA, out Vector3 maxA);
            b.GetBox(out Vector3 minB, out Vector3 maxB);
            Vector3 moved = (bodyA.velocity - (bodyB != null ? bodyB.velocity : Vector3.zero)) * Time.fixedDeltaTime;
            float time = -1f;
            float least = float.MaxValue;
            int axis = 0;
            depth = 0f;
            normal = Vector3.zero;
            for (int i = 0; i < 3; i++)
            {
                float overlap = Math.Min(maxA[i], maxB[i]) - Math.Max(minA[i], minB[i]);
                if (overlap <= 0f)
                {
                    return float.PositiveInfinity;
                }
                float before = Math.Min(maxA[i] - moved[i], maxB[i]) - Math.Max(minA[i] - moved[i], minB[i]);
                if (before <= 0f && -before / Math.Abs(moved[i]) > time)
                {
                    time = -before / Math.Abs(moved[i]);
                    axis = i;
                    depth = overlap;
                }
                else if (time < 0f && overlap < least)
                {
                    least = overlap;
                    axis = i;
                    depth = overlap;
                }
            }
            normal[axis] = (minA[axis] + maxA[axis]) >= (minB[axis] + maxB[axis]) ? 1f : -1f;
            return time;
        }

        private static void Test(Collider a, Rigidbody bodyA, Collider b, Rigidbody bodyB, HashSet<(Collider, Collider)> nowTouching, List<(bool stay, Action send)> messages)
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
            if (float.IsPositiveInfinity(Meet(a, bodyA, b, bodyB, out Vector3 normal, out float depth)))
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
                    messages.Add((false, () => Send(a, bodyA, "OnTriggerEnter", b)));
                    messages.Add((false, () => Send(b, bodyB, "OnTriggerEnter", a)));
                }
                return;
            }

            // The moving ones are pushed apart along the way out that Meet found.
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
            messages.Add((!entered, () => Send(a, bodyA, message, new Collision(b))));
            messages.Add((!entered, () => Send(b, bodyB, message, new Collision(a))));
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
