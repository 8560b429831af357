using System;
using System.IO;
using Example;
using Game;
using UnityEngine;
using Xunit;

// The stand-in's engine is one static scene, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A fresh example scene, started, with what it prints kept for the test to read.
    /// </summary>
    public sealed class Play : IDisposable
    {
        private readonly TextWriter console = Console.Out;
        private readonly StringWriter printed = new StringWriter();

        public Play(Action<GameScene> change = null)
        {
            Console.SetOut(printed);
            Host.Clear();
            Scene = SceneBuilder.Build(change);
            Host.Frame();
        }

        public GameScene Scene { get; }

        public string Printed { get { return printed.ToString(); } }

        public int Count(string text)
        {
            int count = 0;
            for (int at = Printed.IndexOf(text); at >= 0; at = Printed.IndexOf(text, at + text.Length))
            {
                count++;
            }
            return count;
        }

        /// <summary>
        /// Whether the named virtual camera is the one in use.
        /// </summary>
        public bool Showing(string camera)
        {
            CameraController cameras = (CameraController)UnityEngine.Object.FindObjectOfType(typeof(CameraController));
            return Array.Find(cameras.GetComponentsInChildren<Transform>(true), c => c.name == camera).gameObject.activeSelf;
        }

        /// <summary>
        /// Aims, taps and lifts the finger: the player is fired.
        /// </summary>
        public void Launch(float angle)
        {
            Round.Tap(Scene, angle);
            Host.ClearTouch();
        }

        public bool RunUntil(Func<bool> done, float seconds = 60f)
        {
            for (float end = Time.time + seconds; !done() && Time.time < end;)
            {
                Host.Frame();
            }
            return done();
        }

        /// <summary>
        /// Fires the player, hands it to the ragdoll and sets the ragdoll sliding on the track.
        /// </summary>
        public void Slide(Vector3 position, Vector3 velocity)
        {
            Launch(2f);
            Scene.Player.ActivateRagdollRigidbody();
            Host.Frame();
            foreach (Rigidbody part in Scene.Ragdoll.ragdollRigidbodies)
            {
                part.transform.position = position + Vector3.up * (part.transform.localPosition.y + 0.3f);
                part.velocity = velocity;
            }
        }

        public void Dispose()
        {
            Console.SetOut(console);
        }
    }
}
