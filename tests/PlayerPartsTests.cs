/*
 * Checks how the launched player behaves in the example scene, in flight and as a ragdoll. Each
 * test builds a fresh Play, drives frames with RunUntil and then reads the scene's objects and the
 * printed log. Tests that need the ragdoll call Slide first, because Slide launches the player and
 * hands it to the ragdoll before any physics is checked.
 */
using System;
using Example;
using Game;
using MetaGame;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class PlayerPartsTests
    {
        [Theory]
        [InlineData("TrapDoor", 130f)]
        [InlineData("SpringPad", 210f)]
        [InlineData("Trampoline", 420f)]
        public void PropPushesTheRagdollOnWithAComboAndItsSound(string prop, float start)
        {
            using Play play = new Play();
            // Sliding along +z at 20 from each start, the ragdoll has to register a bounce within
            // the 2 s given below.
            play.Slide(new Vector3(0f, 0f, start), new Vector3(0f, 0f, 20f));

            Assert.True(play.RunUntil(() => play.Scene.Player.bounces > 0, 2f));

            Rigidbody hips = play.Scene.Ragdoll.baseRigidbody;
            // A push must lift the hips faster than 10 upward and keep more than the 20 forward
            // they slid in with; on failure the message shows the velocity.
            Assert.True(hips.velocity.y > 10f && hips.velocity.z > 20f, hips.velocity.ToString());
            Assert.Contains("[sound] " + prop, play.Printed);
            Assert.Contains("[text] ToastText: 1", play.Printed);
        }

        [Fact]
        public void RepeatedCombosAreDampedUntilReset()
        {
            using Play play = new Play();
            // Placed 40 up with no velocity, the ragdoll falls freely, so each combo's effect is
            // read as the change in vertical velocity across the one call.
            play.Slide(new Vector3(0f, 40f, 0f), Vector3.zero);
            Rigidbody hips = play.Scene.Ragdoll.baseRigidbody;

            // Expected damping for each combo: it drops by 0.1 per combo down to a floor of 0.5
            // (the sixth and seventh entries), and the last is 1 because the Reset below clears
            // it.
            foreach (float damp in new[] { 1f, 0.9f, 0.8f, 0.7f, 0.6f, 0.5f, 0.5f, 1f })
            {
                // The condition is never met, so RunUntil just lets 0.22 s of frames pass between
                // combos.
                play.RunUntil(() => false, 0.22f);
                // The first pass has no bounces yet, so only the last pass resets.
                if (damp == 1f && play.Scene.Player.bounces > 0)
                {
                    play.Scene.Ragdoll.Reset();
                }
                float before = hips.velocity.y;
                play.Scene.Ragdoll.DoComboForce(Vector3.up * 10f);
                // Compared to 3 decimals: for example, the third combo must add 10 × 0.8 = 8 to
                // the upward velocity.
                Assert.Equal(10f * damp, hips.velocity.y - before, 3);
            }
            // Each DoComboForce counts one bounce and Reset does not clear the count, so eight
            // calls give 8.
            Assert.Equal(8, play.Scene.Player.bounces);
        }

        [Fact]
        public void TargetHitGivesTheBonusOnceAFlightAndTheResetPutsThePropsBack()
        {
            using Play play = new Play();
            // The props are picked by position; the board's starting local position is kept so the
            // reset can be checked against it.
            Target target = Array.Find(play.Scene.Enviroment.GetComponentsInChildren<Target>(true), t => t.transform.position.z == 600f);
            Scaffolding scaffolding = Array.Find(play.Scene.Enviroment.GetComponentsInChildren<Scaffolding>(true), s => s.transform.position.z == 540f);
            Rigidbody board = scaffolding.GetComponentInChildren<Rigidbody>();
            Vector3 boardPosition = board.transform.localPosition;

            play.Slide(new Vector3(0f, 0f, 520f), new Vector3(0f, 0f, 45f));
            Assert.True(play.RunUntil(() => play.Scene.Manager.gameState == GameState.EndGame));
            Assert.True(play.Showing("spinCamera"));

            Assert.True(play.Scene.CoinEffect.isPlaying);
            // A second ShowCoinEffect call must not add another bonus image or target sound: the
            // bonus is given once a flight.
            play.Scene.Player.ShowCoinEffect();
            Assert.Equal(1, play.Count("[image] BonusImage: Bonus2x"));
            Assert.Equal(1, play.Count("[sound] Target"));
            MetaGameManager meta = play.Scene.Manager.MetaGameManager;
            // The 2x bonus makes the total score twice the best distance after this single flight.
            Assert.Equal(2 * meta.GetBestDistance(), meta.GetTotalScore());
            Assert.Equal(14, target.gameObject.layer);
            Assert.False(target.GetComponent<Rigidbody>().isKinematic);
            Assert.Equal(10, board.gameObject.layer);
            Assert.NotEqual(boardPosition, board.transform.localPosition);

            // Back in PreGame, both props are on layer 15, kinematic and in their starting places,
            // and the scaffolding collider is enabled again.
            Assert.True(play.RunUntil(() => play.Scene.Manager.gameState == GameState.PreGame));
            Assert.Equal(15, target.gameObject.layer);
            Assert.True(target.GetComponent<Rigidbody>().isKinematic);
            Assert.Equal(new Vector3(0f, 0f, 100f), target.transform.localPosition);
            Assert.Equal(15, board.gameObject.layer);
            Assert.True(board.isKinematic);
            Assert.Equal(boardPosition, board.transform.localPosition);
            Assert.True(scaffolding.GetComponent<Collider>().enabled);
        }

        [Theory]
        [InlineData(300f)]
        [InlineData(0f)]
        public void SwipeSteersTheFlightAndAStillFingerDoesNot(float swipe)
        {
            using Play play = new Play();
            // Tap returns the finger's screen point; moving the held touch 300 to the right is a
            // swipe, and 0 keeps the finger still.
            Vector2 finger = Round.Tap(play.Scene, 25f);
            Host.Touch(finger + new Vector2(swipe, 0f));

            play.RunUntil(() => false, 1f);

            // After a second of flight only the swipe carries the body beyond x = 1, and neither
            // case drifts to negative x.
            Assert.Equal(swipe > 0f, play.Scene.Body.transform.position.x > 1f);
            Assert.True(play.Scene.Body.transform.position.x >= 0f);
        }

        [Theory]
        [InlineData(2000, false)]
        [InlineData(4500, true)]
        public void BalloonStandsOnThePredictedPathFromLevelThree(int score, bool shown)
        {
            using Play play = new Play();
            play.Scene.Manager.MetaGameManager.RecordPlay(0, score);

            play.Launch(25f);

            Assert.Equal(shown, play.Scene.Balloon.gameObject.activeSelf);
            Trajectory path = play.Scene.Trajectory;
            // The balloon sits three quarters along the active segments; 40 active segments, for
            // example, give index 30.
            int index = (int)(path.activeSegments * 0.75f);
            Vector3 point = path.sightLine.GetPosition(index);
            Vector3 balloon = play.Scene.Balloon.transform.position;
            Assert.Equal(shown, Math.Abs(point.y - balloon.y) < 0.01f);
            // Compared by height and by horizontal distance from the origin rather than by x and
            // z, so any point on that circle passes.
            Assert.Equal(shown, Math.Abs(Math.Sqrt(point.x * point.x + point.z * point.z) - Math.Sqrt(balloon.x * balloon.x + balloon.z * balloon.z)) < 0.01f);

            // The path points are 0.1 s apart along the flight itself.
            float launched = Time.time;
            // With points 0.1 s apart, index 30 is reached 3 s after launch; the 0.001 allows for
            // float rounding in Time.time.
            play.RunUntil(() => Time.time > launched + index * 0.1f - 0.001f);
            Assert.InRange(Vector3.Distance(play.Scene.Player.GetPosition(), point), 0f, 2f);
        }

        [Fact]
        public void FlightTurnsToTheRagdollNearTheGround()
        {
            using Play play = new Play();
            play.Launch(25f);
            // Tracks the greatest height seen; it is updated each frame inside the done check.
            float highest = 0f;

            Assert.True(play.RunUntil(() =>
            {
                highest = Math.Max(highest, play.Scene.Body.transform.position.y);
                return play.Scene.Ragdoll.currentState == State.ragdoll;
            }));

            // The flight must climb above 50, and the switch to ragdoll must come between heights
            // 0 and 16 with more than 30 of forward speed carried over.
            Assert.True(highest > 50f);
            Assert.InRange(play.Scene.Body.transform.position.y, 0f, 16f);
            Assert.True(play.Scene.Ragdoll.baseRigidbody.velocity.z > 30f);
        }
    }
}
