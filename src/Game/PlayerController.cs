/*
 * Runs one cannon shot of the player character, from launch to rest and back to the cannon.
 * LaunchPlayer detaches the player from the cannon and gives its animated rigidbody an impulse. It
 * also predicts the flight path for the balloon and gems, and schedules the fall animation and
 * early-play toasts. During flight, FixedUpdate keeps the camera tracer on the ragdoll and
 * switches to the ragdoll just before a drop below height zero or a balloon hit. RagdollRigidbody
 * forwards ragdoll contacts back here, and a slow resting contact clears GameInProgress so
 * PlayerStopped reports true. Reset then restores the spawn pose and per-shot counters, relying on
 * the pose that Awake stored.
 */
using System.Collections;
using Cinemachine;
using DG.Tweening;
using UnityEngine;
using DallaVo;

namespace Game
{
    /// <summary>
    /// Manages Player character controls and logic
    /// </summary>
    public class PlayerController : MonoBehaviour
    {
        #region References
        /// <summary>
        /// Supplies game state, translated text, toast textures, target-hit scoring and meta data
        /// such as total plays and player level.
        /// </summary>
        [SerializeField] private IncrementalGameManager gameManager = default;

        [SerializeField] private SoundController soundController = default;
    
        [SerializeField] private ToastController toastController = default;
        #endregion References
        
        #region General
        // GAMEPLAY
        private bool GameInProgress = false;

        [SerializeField]
        private GameObject player = default;

        [SerializeField]
        private RagdollRigidbody ragdoll = default;

        [SerializeField]
        private GameObject playerCameraTracer = default;

        [SerializeField]
        private GameObject cannon = default;

        [SerializeField]
        private GameObject dollyTrack = default;

        [SerializeField]
        private Balloon balloon = default;

        [SerializeField]
        private DistanceBlimp distanceBlimp = default;

        // GemPickup Section
        [SerializeField]
        private GameObject gemPrefab = default;
        /// <summary>
        /// Holds the gems made by GenerateGems for the current shot; ResetGems destroys them and
        /// sets this back to null.
        /// </summary>
        private GameObject[] gemInstanceList = default;

        /// <summary>
        /// Speed below which a resting ragdoll contact ends the flight in RagdollCollisionStay.
        /// </summary>
        [SerializeField]
        private float endGameVelocity = default;

        [SerializeField]
        private float yMaxForce = default;

        // PRIVATE
        private Vector3 spawnPosition;

        /// <summary>
        /// Spawn rotation and spawn position are captured in Awake and restored by Reset;
        /// spawnPosition.z is also the zero point for distance scoring.
        /// </summary>
        private Quaternion spawnRotation;

        /// <summary>
        /// Only plays 0 and 1 fall below this, so only those launches can schedule the delayed
        /// first-play toast.
        /// </summary>
        private const int NumOfPlaysBeforeFtue = 2;

        /// <summary>
        /// Minimum player level at which SetBalloonPosition places the balloon.
        /// </summary>
        private const int BalloonEnableLevel = 3;

        /// <summary>
        /// Multiplies world z travel into score units in CalculateDistance; PositionInScoreUnits
        /// divides by it to go back.
        /// </summary>
        private const float DistanceMultiplier = MiniGameData.DIST_TO_SCORE_SCALE;
        
        float velocityTimer = 0;
        
        // DATA COLLECTION
        public bool doBalloon { get; set; }

        /// <summary>
        /// Magnitude of the launch force vector; SimulatePath rebuilds the launch velocity from it.
        /// </summary>
        public float launchForce { get; private set; }
        
        private float previousHighScore = 0;
      
        private bool perfectShot = false;
        /// <summary>
        /// One trail per entry in trailControllerPositions, built in Start; SetTrail drives all of
        /// them together.
        /// </summary>
        private TrailController[] trailControllers;
        [SerializeField] private CameraController camController;
        #endregion General
        
        #region Particles
        /// <summary>
        /// Found under the camera controller and may be null, which EnableSpeedParticles checks
        /// before use.
        /// </summary>
        private ParticleSystem speedParticles;
        private Stars stars;
        #endregion
        
        #region Analytics
        const string totalPlaysString = "CANNON_MAN_TOTAL_PLAYS";
        #endregion Analytics
        
        #region Public Methods
        /// <summary>
        /// Amount of Bounces
        /// </summary>
        public int bounces { get { return currentCombo; } }
        
        /// <summary>
        /// Amount of Total plays before
        /// </summary>
        public int totalPlays { get { return gameManager.MetaGameManager.GetTotalPlays(); } }
        #endregion

        #region Launch Section
        [SerializeField]
        private ParticleSystem cannonVfx;

        [SerializeField]
        private Transform[] trailControllerPositions;

        [SerializeField]
        private GameObject trailControllerPrefab;

        /// <summary>
        /// Time.time of the launch, or 0 after Reset; swipes are ignored for 0.25 s after it, and
        /// landing and stopping checks wait 1 s.
        /// </summary>
        private float playerLaunchTime;
        
        void Awake()
        {
            // Stores the starting local pose before parenting to the cannon, so the player rides
            // with the cannon until LaunchPlayer re-parents it.
            spawnPosition = player.transform.localPosition;
            spawnRotation = player.transform.localRotation;
            player.transform.SetParent(cannon.transform);
            
            speedParticles = camController.GetComponentInChildren<ParticleSystem>();
            // Both searches use the true flag, so they also find the stars object while it is
            // inactive.
            stars = player.GetComponentInChildren<Stars>(true);
            if (stars != null)
            {
                Debug.LogWarning(stars.name);
            }
            
            EnableSpeedParticles(false);
            EnableStars(false);
            
            // Keeps the animated body from simulating while it sits in the cannon; LaunchPlayer
            // turns physics on.
            animRigidbody.isKinematic = true;
            // Collects the ragdoll bodies; this must run before any SetKinematic or
            // ActivateAnimator call, which iterate that list.
            ragdoll.DoAwake();
        }

        // Use this for initialization
        void Start()
        {
            // SetTrail and Reset iterate trailControllers, so they depend on this having run.
            SetupTrailController();
        }

        public void SetBlimpPosition(int distance)
        {
            // Turns a score distance back into a world z for the blimp, at the player's current
            // height. For example, a multiplier of 2 and a spawn z of 5 put distance 100 at z 55.
            distanceBlimp.SetPosition((int)PositionInScoreUnits(distance), distance, player.transform.position.y);
        }
        private void EnableSpeedParticles(bool enabled) {
            if (speedParticles != null)
            {
                if (enabled)
                {
                    speedParticles.Play();
                }
                else
                {
                    speedParticles.Stop();
                }
            }
        }
        /// <summary>
        /// Enabling clears the world rotation and lifts the stars 0.5 above where they are;
        /// disabling returns them to their parent's origin for the next use.
        /// </summary>
        private void EnableStars(bool enabled = true) {
            if (stars != null)
            {
                stars.gameObject.SetActive(enabled);
                if (enabled)
                {
                    stars.transform.rotation = Quaternion.identity;
                    stars.transform.position += Vector3.up * 0.5f;
                }
                else
                {
                    stars.transform.localPosition = Vector3.zero;
                }
            }
        }
        private void SetupTrailController() {
            trailControllers = new TrailController[trailControllerPositions.Length];
            for (int i = 0; i < trailControllerPositions.Length; i++)
            {
                trailControllers[i] = Instantiate(trailControllerPrefab, trailControllerPositions[i]).GetComponent<TrailController>();
            }
        }

        /// <summary>
        /// Called from RagdollRigidbody.DoComboForce; the counter feeds bounces and is cleared by
        /// Reset.
        /// </summary>
        public void DoComboToast()
        {
            currentCombo++;
            toastController.SendToast(currentCombo.ToString(), 1.5f, true);
        }

        public void DoFtueToast()
        {
            string ftueText = gameManager.TranslateText("loc_game_ftue_toast");
            toastController.SendToast(ftueText, 2f , true);
        }

        /// <summary>
        /// Set trail color based on input
        /// </summary>
        /// <param name="trailNum"></param>
        public void SetTrail(int trailNum)
        {
            // A negative trailNum resets every trail; any other value is passed to EnableTrail on
            // each one, and LaunchPlayer uses 0, 1 or 2.
            for (int i = 0; i < trailControllers.Length; i++)
            {
                if (trailNum < 0)
                {
                    trailControllers[i].ResetTrailCount();
                }
                else
                {
                    trailControllers[i].EnableTrail(trailNum);
                }
            }
        }
        
        /// <summary>
        /// Fetched with GetComponent on every access rather than cached.
        /// </summary>
        private Rigidbody animRigidbody { get { return player.GetComponent<Rigidbody>(); } }

        public void LaunchPlayer(Vector3 force,  float highScore, bool perfectShot, float shotRating)
        {
            this.perfectShot = perfectShot;
            
            gameObject.layer = 8;
            EnableSpeedParticles(true);
            playerLaunchTime = Time.time;
            
            previousHighScore = highScore;
            // Picks the trail tier: a perfect shot gives 2, a rating of 0.875 or more gives 1 (0.9
            // gives 1), and anything lower (0.8) gives 0.
            if (perfectShot)
            {
                SetTrail(2);
            }
            else if (shotRating >= 0.875f)
            {
                SetTrail(1);
            }
            else
            {
                SetTrail(0);
            }
            camController.SetCamerasActive(perfectShot);

            // Clearing before Play restarts the cannon effect from its first frame, even if a
            // previous burst is still alive.
            cannonVfx.Clear(true);
            cannonVfx.Play(true);

            // The body must be non-kinematic and freed from the cannon before the impulse, or the
            // force would not move it.
            animRigidbody.isKinematic = false;
            player.transform.SetParent(transform);
            
            launchForce = force.magnitude;
            // Only the force's magnitude is used; the direction is the player's local up, which
            // comes from the cannon's aim.
            animRigidbody.AddRelativeForce(Vector3.up * launchForce, ForceMode.Impulse);
            // Must run before SetBalloonPosition and GenerateGems, which both read points from the
            // predicted path.
            SimulatePath();
            SetBalloonPosition();
            GenerateGems(0, 0.4f, 0.9f, 20.0f);
            Invoke("doFall", 1.0f);
            
            // The first play always gets the toast; the second gets it only if the player made no
            // swipe during the first flight.
            if (totalPlays < NumOfPlaysBeforeFtue)
            {
                if (totalPlays == 0)
                {
                    Invoke("DoFtueToast", 2f);
                }
                else if (!playerWiggledOnLastPlay)
                {
                    Invoke("DoFtueToast", 2f);
                }
                
            }
            if (perfectShot)
            {
                toastController.ShowMessage(ToastController.ImageType.perfect, gameManager.PerfectTexture);
            }

            // Cleared after the first-play check above, so HandleAftertouch records swipes for
            // this flight only.
            playerWiggledOnLastPlay = false;
            HapticFeedback.ImpactVibrate(HapticFeedback.ImpactStyle.Heavy);
            TryPlaceHighScoreLine();
            
            // Enables collision handling in RagdollCollisionEnter and RagdollCollisionStay for
            // this flight.
            GameInProgress = true;
        }

        private void SimulatePath() {
            trajectoryPrediction.simulatePath(ragdoll.transform.up * launchForce);
        }

        private void ResetGems() {
            if (gemInstanceList != null) {
                foreach(GameObject gem in gemInstanceList) {
                    Destroy(gem);
                }
                gemInstanceList = null;
            }
        }

        /// <summary>
        /// A missing prefab or a count of zero leaves gemInstanceList unchanged. Each gem sits at a
        /// random fraction of the path, shifted sideways along x. For example, range 0.4 to 0.9
        /// with a random value of 0.5 gives 0.65, and a displacement of 20 with 0.25 gives -10.
        /// </summary>
        private void GenerateGems(int count, float rangeMinimum, float rangeMaximum, float maximumDisplacement) {
            if (gemPrefab != null && count > 0) {
                gemInstanceList = new GameObject[count];
                for (int i = 0; i < count; i++) {
                    Vector3 gemPosition = trajectoryPrediction.GetPosition(Mathf.Lerp(rangeMinimum, rangeMaximum, Random.value));
                    gemPosition += (Vector3.right * Mathf.Lerp(-maximumDisplacement, maximumDisplacement, Random.value));
                    gemInstanceList[i] = Instantiate(gemPrefab, gemPosition, Quaternion.identity);
                }
            }
        }

        public void CollectGem(Gem gem) {
            gem.Collect();
        }

        void SetBalloonPosition()
        {
            // Both the doBalloon flag and the level requirement must hold for the balloon to be
            // placed.
            if (doBalloon && gameManager.MetaGameManager.GetPlayerLevel() >= BalloonEnableLevel) {
                // Picks the path point three quarters of the way along the active segments; 40
                // segments give index 30.
                int balloonIndex = (int)(trajectoryPrediction.activeSegments * 0.75f);
                balloon.Activate();
                balloon.transform.position = trajectoryPrediction.sightLine.GetPosition(balloonIndex);
                // Swings the balloon around this controller by a whole number of degrees from -10
                // to 9, because the integer Random.Range excludes its upper bound.
                balloon.transform.RotateAround(transform.position, Vector3.up, Random.Range(-10, 10));
            }
        }
        #endregion Launch Section
        
        #region In Play Section
        void FixedUpdate()
        {
            UpdateTracerIfNecessary();
            HandleIncomingCollision();
        }
        
        /// <summary>
        /// Updates the position of the invisible game object used as a reference for snapping the camera etc
        /// </summary>
        void UpdateTracerIfNecessary()
        {
            var gs = gameManager.gameState;
            // The tracer follows the ragdoll base only while launching or mid-game, so it stays
            // put at other times.
            if (gs == GameState.MidGame || gs == GameState.PlayerLaunching)
            {
                playerCameraTracer.transform.position = ragdoll.baseRigidbody.transform.position;
            }
        }

        void doFall()
        {
            ragdoll.SetFallAnim();
        }
        
        /// <summary>
        /// Returns true when there is no positive earlier high score, or when that score is below
        /// pullBackDistance.
        /// </summary>
        bool TryPlaceHighScoreLine() {
            if (previousHighScore <= 0) {
                return true;
            }
            if (previousHighScore < MiniGameData.pullBackDistance) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Show the Coin Effect
        /// </summary>
        public void ShowCoinEffect()
        {
            // Plays at most once per shot until Reset clears wasCoinTriggered. Detaching the
            // effect from the tracer leaves it where it burst, and Reset re-attaches it.
            if (!wasCoinTriggered)
            {
                toastController.ShowMessage(ToastController.ImageType.bonus2, gameManager.BonusTexture);
                coinEffect.transform.parent = null;
                coinEffect.GetComponent<ParticleSystem>().Clear();
                coinEffect.GetComponent<ParticleSystem>().Play();
                wasCoinTriggered = true;
            }            
        }

        /// <summary>
        /// Defers the action to just after the next physics step, so the switch does not happen in
        /// the middle of the current one.
        /// </summary>
        private IEnumerator ActivateAtNextFixedUpdate(System.Action action) {
            yield return new WaitForFixedUpdate();
            action.Invoke();
        }

        /// <summary>
        /// Activate the Ragdoll Rigidbody
        /// </summary>
        public void ActivateRagdollRigidbody()
        {
            // The ragdoll takes over the animated body's velocity, then that body goes kinematic
            // and its collider is turned off so the two do not collide. Each call schedules its
            // own deferred action.
            System.Action action = () => {
                ragdoll.ActivateRagdoll();
                animRigidbody.isKinematic = true;
                animRigidbody.GetComponent<Collider>().enabled = false;
                
                EnableSpeedParticles(false);
            };
            StartCoroutine(ActivateAtNextFixedUpdate(action));
        }
        
        /// <summary>
        /// Put player in Main Controls
        /// </summary>
        private void ActivateMainRigidbody()
        {
            // Reverses ActivateRagdollRigidbody: the ragdoll goes kinematic under the animator and
            // the animated collider is turned back on.
            ragdoll.ActivateAnimator();
            animRigidbody.GetComponent<Collider>().enabled = true;
        }
        #endregion In Play Section

        #region End Section
        /// <summary>
        /// Return Player to Start
        /// </summary>
        public void Reset()
        {
            playerLaunchTime = 0;
            // Re-parents before restoring the local pose, so the stored values are applied in the
            // cannon's frame.
            player.transform.SetParent(cannon.transform);
            
            player.transform.localPosition = spawnPosition;
            player.transform.localRotation = spawnRotation;
            playerCameraTracer.transform.position = spawnPosition;
            
            coinEffect.transform.parent = playerCameraTracer.transform;
            coinEffect.transform.localPosition = Vector3.zero;
            coinEffect.transform.localRotation = Quaternion.identity;
            SetTrail(-1);
            ragdoll.SetKinematic(true);
            EnableStars(false);
            // Restores full combo strength for the next shot.
            ragdoll.Reset();
            ActivateMainRigidbody();
            camController.Reset();

            ResetGems();

            // The balloon is deactivated only when doBalloon is set.
            if (doBalloon)
            {
                balloon.Deactivate();
            }
            
            perfectShot = false;
            wasCoinTriggered = false;
            stuntMultiplier = 0;
            currentCombo = 0;
        }
        
        #endregion

        #region Misc Methods
        /// <summary>
        /// Calculate Distance in Game
        /// </summary>
        /// <returns></returns>
        public int CalculateDistance()
        {
            // Forward travel of the ragdoll base from the spawn z, scaled and truncated toward
            // zero. It is negative if the ragdoll ends behind the spawn point.
            float deltaZ = ragdoll.baseRigidbody.transform.position.z - spawnPosition.z;
            return (int) (deltaZ * DistanceMultiplier);
        }
        
        public float PositionInScoreUnits(float pos)
        {
            // Inverse of CalculateDistance, up to its truncation.
            return (pos / DistanceMultiplier) + spawnPosition.z;
        }

        public Vector3 GetPosition()
        {
            return ragdoll.baseRigidbody.transform.position;
        }
        #endregion Misc Methods

        #region Player Animations / Stunts

        /// <summary>
        /// Incremented by HitRing and cleared by Reset.
        /// </summary>
        [Header("Player Animations / Stunts")]
        public int stuntMultiplier = 0; //checks to see if player has touched ring this flight

        /// <summary>
        /// Incremented by DoComboToast, exposed as bounces and cleared by Reset.
        /// </summary>
        private int currentCombo = 0;

        [SerializeField]
        private Trajectory trajectoryPrediction = null;

        /// <summary>
        /// Set by any non-zero swipe during flight and read by the next LaunchPlayer to decide the
        /// first-play toast.
        /// </summary>
        private bool playerWiggledOnLastPlay = false;
        
        public void HandleAftertouch()
        {
            // Swipe values run from -1 to 1, and anything under 0.001 in size is ignored.
            float swipeData = CalculateSwipe();

            if (Mathf.Abs(swipeData) < 0.001f) {
                return;
            }
            
            playerWiggledOnLastPlay = true;
            
            if (ragdoll.currentState == State.ragdoll) {
                // Scales the swipe by the current speed, so faster flight steers harder. For
                // example, 0.5 × 0.1 × speed 30 gives 1.5, and results are capped at ±20.
                swipeData = swipeData * swipeScaleFactor * ragdoll.baseRigidbody.velocity.magnitude;
                swipeData = Mathf.Clamp(swipeData, -20.0f, 20.0f);
                // In ragdoll state the change goes through DoVelocityChange, which acts on the
                // base body only; in animated state it is added straight to the x velocity.
                ragdoll.DoVelocityChange(new Vector3(swipeData, 0, 0));
            } else {
                swipeData = swipeData * swipeScaleFactor * animRigidbody.velocity.magnitude;
                swipeData = Mathf.Clamp(swipeData, -20.0f, 20.0f);
                animRigidbody.velocity = new Vector3(animRigidbody.velocity.x + swipeData, animRigidbody.velocity.y, animRigidbody.velocity.z);
            }
        }

        /// <summary>
        /// Runs each physics step while animated. It switches to the ragdoll if the current fall
        /// would pass height zero within about 20 steps. For example, vy -10 with a 0.02 step gives
        /// -0.2 per step, times -20 is 4, so it triggers below y 4.
        /// </summary>
        public void HandleIncomingCollision() {
            if (ragdoll.currentState == State.anim) {
                float yComponent = animRigidbody.velocity.y * Time.fixedDeltaTime;
                if (yComponent < 0) {
                    if ((yComponent * -20f) > player.transform.position.y) {
                        ActivateRagdollRigidbody();
                        return;
                    }
                }
                float zComponent = animRigidbody.velocity.z * Time.fixedDeltaTime;
                float distanceToBalloon = Vector3.Distance(player.transform.position, balloon.transform.position);
                // Forward travel over about 10 steps is compared with the full 3D distance to the
                // balloon. For example, vz 30 × 0.02 × 10 gives 6.
                if ((zComponent * 10) > distanceToBalloon) {
                    ActivateRagdollRigidbody();
                    return;
                }
            }
        }

        public void HandleBounce() {
        }

        public void EndGame()
        {
            EnableStars(true);
        }

        private Vector3 prevFrameVelocity;
        private bool ragdollCollidedThisFrame;
        /// <summary>
        /// Returns if the player has stopped or not
        /// </summary>
        /// <returns></returns>
        public bool PlayerStopped()
        {
            // ragdollCollidedThisFrame is cleared only here, so RagdollCollisionStay acts at most
            // once between calls. Returns false while the flight is still in progress.
            prevFrameVelocity = ragdoll.baseRigidbody.velocity;
            ragdollCollidedThisFrame = false;
            return !GameInProgress;
        }

        /// <summary>
        /// Member to check if player has entered a Trigger, looks for Water and Sand Triggers
        /// </summary>
        /// <param name="collider"></param>
        void OnTriggerEnter(Collider collider)
        {
            // Handles triggers on this controller's own collider; the ragdoll segments' triggers
            // go through RagdollRigidbody instead.
            if (collider.gameObject.layer == (int) LayerData.Layer.Water)
            {
                HitWater();
            }
            else if (collider.gameObject.layer == (int) LayerData.Layer.Sand)
            {
                HitSand();
            }
        }
        
        /// <summary>
        /// Reached from RagdollSegment through RagdollRigidbody.GetCollisionEnter, and ignored
        /// unless a flight is in progress.
        /// </summary>
        public void RagdollCollisionEnter(Collision collision) {
            if (GameInProgress) {
                if (collision.gameObject.layer == (int) LayerData.Layer.Sand)
                {
                    HitSand();
                }
                else if(collision.gameObject.layer == (int) LayerData.Layer.Targets)
                {
                    gameManager.HitTarget();
                    soundController.PlaySound("Target", 1f);
                    ShowCoinEffect();
                }

                // The first contact more than 1 s after launch sets landTime one second ahead and
                // uses up landAvailable.
                if (playerLaunchTime + 1.0f < Time.time && landAvailable) {
                    landAvailable = false;
                    landTime = Time.time + 1.0f;
                }
                
                // Limits collision haptics to one per delayBetweenCollisionHaptic (0.1 s).
                if (Time.time > lastCollisionHaptic) {
                    HapticFeedback.ImpactVibrate(HapticFeedback.ImpactStyle.Medium);
                    lastCollisionHaptic = Time.time + delayBetweenCollisionHaptic;
                }
            }
        }

        public void InteractableHit(string soundToPlay = "") {
            camController.InteractableHit();
            // An empty soundToPlay, the default, skips the sound.
            if (soundToPlay != string.Empty) {
                soundController.PlaySound(soundToPlay, 1f);
            }
        }

        private void EnableSpinCamera() {
            // Places the dolly track 3 units above the ragdoll, aligned to the world, with the
            // cart 2.5 along it before the camera moves to it.
            dollyTrack.transform.position = ragdoll.baseRigidbody.transform.position + (Vector3.up * 3);
            dollyTrack.GetComponentInChildren<CinemachineDollyCart>().m_Position = 2.5f;
            dollyTrack.transform.rotation = Quaternion.identity;
            camController.MoveToSpinCamera();
        }

        public void RagdollCollisionStay() {
            if (ragdollCollidedThisFrame) {
                return;
            }
            ragdollCollidedThisFrame = true;
            if (GameInProgress) {
                // The flight ends only for a non-kinematic base moving slower than endGameVelocity
                // more than 1 s after launch. The body is then stopped and GameInProgress is
                // cleared, which makes PlayerStopped return true.
                if (!ragdoll.baseRigidbody.isKinematic && ragdoll.baseRigidbody.velocity.magnitude < endGameVelocity && playerLaunchTime + 1.0f < Time.time) {
                    ragdoll.baseRigidbody.velocity = Vector3.zero;
                    ragdoll.baseRigidbody.angularVelocity = Vector3.zero;
                    EnableSpinCamera();
                    GameInProgress = false;
                } else {
                    // Contacts that do not end the flight reset every trail.
                    SetTrail(-1);
                }
            }
        }
        
        /// <summary>
        /// Player Hit a Ring
        /// </summary>
        private void HitRing()
        {
            stuntMultiplier++;
        }

        /// <summary>
        /// Player Hits Water
        /// </summary>
        private void HitWater()
        {
            soundController.PlaySound("Water_Splash", 1f);
        }

        /// <summary>
        /// Player Hits Sand
        /// </summary>
        private void HitSand()
        {
            
        }

        /// <summary>
        /// Screen positions of the first touch; the gap between them is the swipe measured by
        /// CalculateSwipe.
        /// </summary>
        private Vector3 currentTouchPosition;
        private Vector3 previousTouchPosition;
        private bool Swiping = false;

        private void GetSwipeData() {
            if (Input.touchCount > 0) {
                // Began sets both positions equal, so a fresh touch yields no swipe on its first
                // frame.
                if (Input.GetTouch(0).phase == TouchPhase.Began) {
                    previousTouchPosition = Input.GetTouch(0).position;
                    currentTouchPosition = Input.GetTouch(0).position;
                    Swiping = true;
                } else if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(0).phase == TouchPhase.Stationary) {
                    currentTouchPosition = Input.GetTouch(0).position;
                    Swiping = true;
                } else {
                    Swiping = false;
                }
            } else {
                Swiping = false;
            }
        }

        private float CalculateSwipe() {
            GetSwipeData();   
            if (Swiping) {
                if (currentTouchPosition != previousTouchPosition) {
                    if (Time.time > playerLaunchTime + 0.25f) {
                        // Maps the horizontal change onto -1 to 1 across half the screen width
                        // each way. With width 1000, a change of 250 gives InverseLerp 0.75, then
                        // 0.5; changes beyond 500 are capped at ±1.
                        float swipeSpeed = (Mathf.InverseLerp(-Screen.width * 0.5f, Screen.width * 0.5f, currentTouchPosition.x - previousTouchPosition.x) * 2) - 1;
                        // The previous position moves only when a value is returned, so movement
                        // during the first 0.25 s builds up into the first counted swipe.
                        previousTouchPosition = currentTouchPosition;
                    
                        return swipeSpeed;
                    }
                }
            }
            return 0;
        }

        #endregion Player Animations / Stunts
        
        /// <summary>
        /// Rides on the camera tracer between shots; ShowCoinEffect detaches it and Reset
        /// re-attaches it.
        /// </summary>
        [SerializeField]
        [Space(10)]
        [Space(2)]
        [Header("Particle Effects")]
        private GameObject coinEffect = default;

        /// <summary>
        /// Scales how strongly a swipe changes sideways velocity in HandleAftertouch.
        /// </summary>
        [Header("Swiping Controls")]
        [Space(10)]
        [Space(2)]
        [SerializeField]
        private float swipeScaleFactor = 0.1f;

        /// <summary>
        /// Cleared by the first qualifying contact in RagdollCollisionEnter.
        /// </summary>
        [SerializeField]
        private bool landAvailable = true;

        [Header("Land Anim")]
        [SerializeField]
        private float landTime = 0;

        private bool wasCoinTriggered = false;

        /// <summary>
        /// Earliest time the next collision haptic may fire.
        /// </summary>
        private float lastCollisionHaptic = 0;
        private float delayBetweenCollisionHaptic = 0.1f;

        /// <summary>
        /// Indexed by the ToastMessage values; the combo entry holds no messages.
        /// </summary>
        public string[][] toastMessages = new string[][] {
            new string[] { }, // combo
            new string[] { "PERFECT SHOT!" }, // perfect
            new string[] { "TARGET ACQUIRED!", "BULLSEYE!" } // target
        };

        public enum ToastMessage {
            combo = 0,
            perfect = 1,
            target = 2,
        }
    }
}
