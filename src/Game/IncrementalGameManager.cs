using MetaGame;
using Template;
using UnityEngine;

namespace Game
{
    /// <summary>
    /// The game's start: joins the player, the launch and the track, runs each round from the tap
    /// in the cannon to the stop, and records it.
    /// </summary>
    public class IncrementalGameManager : MonoBehaviour
    {
        [SerializeField] private PlayerController playerController = default;

        [SerializeField] private LaunchPlayerController launchPlayerController = default;

        [SerializeField] private EnviromentController enviromentController = default;

        [SerializeField] private Texture2D perfectTexture = default;

        [SerializeField] private Texture2D bonusTexture = default;

        /// <summary>
        /// Scales the launch vector, whose length is at most about 1, to a launch force; the props
        /// are tuned for forces near 100.
        /// </summary>
        [SerializeField] private float launchPower = 100f;

        [SerializeField] private bool doBalloon = true;

        [SerializeField] private int initialLevelScores = 2000;

        [SerializeField] private int nextLevelScoreIncrement = 1000;

        private TemplateDataManager templateDataManager;

        /// <summary>
        /// A target hit this round doubles its score.
        /// </summary>
        private bool targetHit = false;

        public MetaGameManager MetaGameManager { get; private set; }

        public Texture2D PerfectTexture { get { return perfectTexture; } }

        public Texture2D BonusTexture { get { return bonusTexture; } }

        public GameState gameState { get; private set; }

        void Awake()
        {
            MetaGameManager = new MetaGameManager(initialLevelScores, nextLevelScoreIncrement);
            templateDataManager = new TemplateDataManager();
            templateDataManager.Initialise();
            enviromentController.gameManager = this;
            playerController.doBalloon = doBalloon;
        }

        void Start()
        {
            enviromentController.Activate();
            playerController.SetBlimpPosition(MetaGameManager.GetBestDistance());
            gameState = GameState.PreGame;
        }

        void Update()
        {
            if (gameState == GameState.PreGame && Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
            {
                launchPlayerController.StartMiniGame();
            }
            // Not an else: the frame of the tap also gives the aftertouch its first touch.
            if (gameState == GameState.MidGame)
            {
                playerController.HandleAftertouch();
                if (playerController.PlayerStopped())
                {
                    EndRound();
                }
            }
        }

        public void LaunchPlayer(Vector3 force, bool perfectShot, float shotRating)
        {
            gameState = GameState.PlayerLaunching;
            targetHit = false;
            enviromentController.PlayCannonAnim();
            playerController.LaunchPlayer(force * launchPower, MetaGameManager.GetBestDistance(), perfectShot, shotRating);
            gameState = GameState.MidGame;
        }

        public void HitTarget()
        {
            targetHit = true;
        }

        private void EndRound()
        {
            int distance = playerController.CalculateDistance();
            int score = targetHit ? distance * 2 : distance;
            MetaGameManager.RecordPlay(distance, score);
            Debug.Log("Round over: distance " + distance + ", score " + score + ", best " + MetaGameManager.GetBestDistance()
                + ", plays " + MetaGameManager.GetTotalPlays() + ", level " + MetaGameManager.GetPlayerLevel());
            playerController.EndGame();
            gameState = GameState.EndGame;
            Invoke("ResetRound", MiniGameData.endGameDelay);
        }

        /// <summary>
        /// Back in the cannon on a rebuilt track, with the blimp at the best distance.
        /// </summary>
        private void ResetRound()
        {
            playerController.Reset();
            launchPlayerController.Reset();
            enviromentController.Reset();
            playerController.SetBlimpPosition(MetaGameManager.GetBestDistance());
            gameState = GameState.PreGame;
        }

        public string TranslateText(string key)
        {
            return templateDataManager.ConvertLocalisationText(key);
        }
    }
}
