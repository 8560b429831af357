using Game;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// The parts of the built scene that the host plays with and looks at.
    /// </summary>
    public class GameScene
    {
        public IncrementalGameManager Manager;
        public PlayerController Player;
        public GameObject Body;
        public RagdollRigidbody Ragdoll;
        public Transform AimArrow;
        public EnviromentController Enviroment;
        public Balloon Balloon;
        public DistanceBlimp Blimp;
        public Trajectory Trajectory;
        public ParticleSystem CoinEffect;
    }
}
