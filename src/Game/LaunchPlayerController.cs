/*
 * Runs the launch step: reads the aim arrow's angle, turns it into a rating and a power, and hands
 * both to the game manager. An angle within perfectShotAngle of straight ahead gives a perfect
 * launch at full power. The kick animation is frozen and resumed after five seconds, and the
 * upgrades panel fades out and goes non interactive; Reset brings it back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class LaunchPlayerController : MonoBehaviour
    {
        [SerializeField] private IncrementalGameManager gameManager;
        [SerializeField] private SoundController soundController;

        [SerializeField] private float launchAngleScaleFactor;
        [SerializeField] private float perfectShotAngle;
        [SerializeField] private float minAngle;
        [SerializeField] private float maxAngle;
        [SerializeField] private float minPowerClamp;

        [SerializeField] private Animator launchAnimator;
        [SerializeField] private Transform arrowPivotPoint;

        [SerializeField] private CanvasGroup upgradesPanelCanvasGroup;
        [SerializeField] private GameObject balloonPrefab;
        #region private fields 

        private float launchAngle;
        private float launchRating;
        private float launchPower;

        private const string animLaunchPlayerTrigger = "Kick";
        private const string animPerfectLaunchPlayerTrigger = "Kick_Perfect";


        #endregion
        #region public methods
        public void StartMiniGame()
        {
            // The arrow's turn about y in degrees, from -180 to 180.
            launchAngle = Mathf.DeltaAngle(0f, arrowPivotPoint.rotation.eulerAngles.y);

            // The animator stays frozen until ResumeLaunchAnimator runs by Invoke five seconds
            // later.
            launchAnimator.speed = 0f;

            // InverseLerp clamps to 0..1. With minAngle 10 and maxAngle 50, an angle of -30 gives
            // 0.5; power is then at least minPowerClamp.
            launchRating = Mathf.InverseLerp(minAngle, maxAngle, Mathf.Abs(launchAngle));
            launchPower = Mathf.Clamp(launchRating, minPowerClamp, 1f);

            Invoke("ResumeLaunchAnimator", 5f);

            StartCoroutine(FadeOut());

            if (Mathf.Abs(launchAngle) <= perfectShotAngle)
            {
                // A perfect shot overrides power to 1 but leaves launchRating as computed.
                launchPower = 1f;
                // Perfect
                PerfectLaunchPlayer();
               
            }
            else
            {
                LaunchPlayer();
            }
        }

        public void Reset()
        {
            upgradesPanelCanvasGroup.alpha = 1f;
            upgradesPanelCanvasGroup.interactable = true;
        }
        #endregion
        #region coroutines

        /// <summary>
        /// Waits half a second, then fades alpha from 1 to 0 over a quarter second; at time 0.1
        /// alpha is 0.6, and it clamps at 0 once time passes 0.25.
        /// </summary>
        IEnumerator FadeOut()
        {
            float time = 0f;
            while (time < .5f)
            {
                time += Time.deltaTime;
                yield return null;
            }

            time = 0f;
            while (time < .25f)
            {
                time += Time.deltaTime;
                upgradesPanelCanvasGroup.alpha = Mathf.InverseLerp(.25f,0f, time);
                upgradesPanelCanvasGroup.interactable = false;
                yield return null;
            }
            yield return null;
        }

        #endregion
        void ResumeLaunchAnimator()
        {
            launchAnimator.speed = 1f;
        }
        void PerfectBuildUp()
        {
        }

        void PerfectNuke()
        {
        }

        public void LaunchPlayer()
        {
            // The launch vector scales with power: power 0.5 gives (0, 0.13, 0.5).
            gameManager.LaunchPlayer(new Vector3(0f, 0.26f * launchPower, launchPower), false, launchRating);
            soundController.PlaySound("CannonShot", 1f);
        }

        public void PerfectLaunchPlayer()
        {
            gameManager.LaunchPlayer(new Vector3(0f, 0.26f * launchPower, launchPower), true, launchRating);
            soundController.PlaySound("CannonShot", 1f);
        }
    }
}
