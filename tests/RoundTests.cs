/*
 * Plays whole rounds through Round and checks what they leave behind: the recorded totals, the
 * blimp marker, the return to the cannon, the power and trail set by the aim, and the tutorial
 * toast. The level check works on a MetaGameManager alone, with PlayerPrefs cleared first.
 */
using Example;
using Game;
using MetaGame;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class RoundTests
    {
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void RoundIsScoredRecordedAndEndsBackInTheCannon(bool stars)
        {
            using Play play = new Play(scene =>
            {
                // Destroying Stars before the scene starts checks that a round scores and ends the
                // same way without them.
                if (!stars)
                {
                    Object.Destroy(scene.Body.GetComponentInChildren<Stars>(true).gameObject);
                }
            });
            MetaGameManager meta = play.Scene.Manager.MetaGameManager;

            Assert.True(Round.Play(play.Scene, 25f, null));

            Assert.Equal(1, meta.GetTotalPlays());
            Assert.True(meta.GetBestDistance() > 300);
            // The printed distance and score must match what MetaGameManager stored.
            Assert.Contains("Round over: distance " + meta.GetBestDistance() + ", score " + meta.GetTotalScore(), play.Printed);
            Assert.Contains("[text] BlimpText: " + meta.GetBestDistance() + "m", play.Printed);
            // The blimp stands at the z that PositionInScoreUnits gives for the best distance,
            // truncated to a whole number.
            Assert.Equal((int)play.Scene.Player.PositionInScoreUnits(meta.GetBestDistance()), play.Scene.Blimp.transform.position.z);
            Assert.Equal(GameState.PreGame, play.Scene.Manager.gameState);
            // After the round the body is back in the cannon at height 3 and animated rather than
            // ragdoll.
            Assert.Equal(new Vector3(0f, 3f, 0f), play.Scene.Body.transform.position);
            Assert.Equal(State.anim, play.Scene.Ragdoll.currentState);
            Assert.True(play.Showing("cannonCamera"));
        }

        [Theory]
        [InlineData(2f, true, "Trail_Perfect")]
        [InlineData(25f, false, "Trail_Normal")]
        [InlineData(40f, false, "Trail_Good")]
        public void AimSetsPowerTrailAndPerfectToast(float angle, bool perfect, string trail)
        {
            using Play play = new Play();

            play.Launch(angle);

            // The arrow's angle against the scene's 0 to 40 power range.
            float power = perfect ? 1f : Mathf.Clamp(angle / 40f, 0.3f, 1f);
            // The launch direction (0, 0.26, 1) has length about 1.033; at 25 the power is 0.625,
            // giving about 64.6, and a perfect shot uses full power, about 103.3.
            Assert.Equal(100f * power * new Vector3(0f, 0.26f, 1f).magnitude, play.Scene.Player.launchForce, 2);
            // The chosen trail is printed as switched on twice, and no other trail line appears.
            Assert.Equal(2, play.Count("[trail] " + trail + " on"));
            Assert.Equal(2, play.Count("[trail] "));
            Assert.Equal(perfect, play.Printed.Contains("[image] PerfectImage: PerfectShot"));
            Assert.Equal(perfect, play.Showing("perfectShotCamera"));
            Assert.Equal(!perfect, play.Showing("flightCamera"));
            Assert.False(play.Showing("cannonCamera"));
        }

        [Fact]
        public void TutorialToastShowsOnTheFirstTwoPlaysUnlessThePlayerSwiped()
        {
            using Play play = new Play();
            const string toast = "[text] ToastText: Swipe left or right to steer!";

            // The hint shows on each of the first two plays; a swipe during a play keeps it from
            // showing in later ones.
            Round.Play(play.Scene, 25f, null);
            Assert.Equal(1, play.Count(toast));
            // This play's swipe comes after the hint is out, so the hint still counts for this
            // play.
            Round.Play(play.Scene, 25f, 300f);
            Assert.Equal(2, play.Count(toast));
            Round.Play(play.Scene, 25f, null);
            Assert.Equal(2, play.Count(toast));

            using Play swiped = new Play();
            Round.Play(swiped.Scene, 25f, 300f);
            Round.Play(swiped.Scene, 25f, null);
            Assert.Equal(1, swiped.Count(toast));
        }

        [Fact]
        public void LevelRisesWithTheAccumulatedScore()
        {
            PlayerPrefs.DeleteAll();
            // Level steps are 2000 to reach level 2 and then 2500 more for level 3, as the checks
            // below show.
            MetaGameManager meta = new MetaGameManager(2000, 2500);

            Assert.Equal(1, meta.GetPlayerLevel());
            // 1999 falls one short of the first step and the following 1 crosses it; 2499 more
            // stops one short of 4500.
            meta.RecordPlay(1999, 1999);
            Assert.Equal(1, meta.GetPlayerLevel());
            meta.RecordPlay(1, 1);
            Assert.Equal(2, meta.GetPlayerLevel());
            meta.RecordPlay(2499, 2499);
            Assert.Equal(2, meta.GetPlayerLevel());
            meta.RecordPlay(1, 1);
            Assert.Equal(3, meta.GetPlayerLevel());
            // The best distance keeps the largest single distance, 2499, not the sum, and each
            // RecordPlay call counts as one play.
            Assert.Equal(2499, meta.GetBestDistance());
            Assert.Equal(4, meta.GetTotalPlays());
        }
    }
}
