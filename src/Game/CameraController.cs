using UnityEngine;

namespace Game
{
    /// <summary>
    /// Switches between the virtual cameras of the cannon, the flight, the perfect shot and the
    /// spin at the end; the speed particles sit below this object.
    /// </summary>
    public class CameraController : MonoBehaviour
    {
        [SerializeField] private GameObject cannonCamera = default;

        [SerializeField] private GameObject flightCamera = default;

        [SerializeField] private GameObject perfectShotCamera = default;

        [SerializeField] private GameObject spinCamera = default;

        [SerializeField] private Animator shakeAnimator = default;

        private const string shakeTrigger = "shake";

        /// <summary>
        /// From the cannon camera to the flight camera, or to the perfect-shot one.
        /// </summary>
        public void SetCamerasActive(bool perfectShot)
        {
            ShowCamera(perfectShot ? perfectShotCamera : flightCamera);
        }

        public void InteractableHit()
        {
            shakeAnimator.SetTrigger(shakeTrigger);
        }

        /// <summary>
        /// The spin camera rides the dolly track that PlayerController places over the player.
        /// </summary>
        public void MoveToSpinCamera()
        {
            ShowCamera(spinCamera);
        }

        public void Reset()
        {
            ShowCamera(cannonCamera);
        }

        private void ShowCamera(GameObject shown)
        {
            cannonCamera.SetActive(shown == cannonCamera);
            flightCamera.SetActive(shown == flightCamera);
            perfectShotCamera.SetActive(shown == perfectShotCamera);
            spinCamera.SetActive(shown == spinCamera);
        }
    }
}
