using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    /// <summary>
    /// Shows short texts (toasts) and message images over the game.
    /// </summary>
    public class ToastController : MonoBehaviour
    {
        /// <summary>
        /// Indexes messageImages, so the images must be in this order.
        /// </summary>
        public enum ImageType
        {
            perfect,
            bonus2
        }

        [SerializeField] private TextMeshProUGUI toastText = default;

        [SerializeField] private RawImage[] messageImages = default;

        [SerializeField] private float messageSeconds = 1.5f;

        private bool toastShowing = false;

        /// <summary>
        /// Counts the toasts sent, so only the latest one is hidden when its time is up.
        /// </summary>
        private int toastCount = 0;

        /// <summary>
        /// Shows text for that many seconds; replace lets it take the place of a toast still
        /// showing, otherwise it is dropped.
        /// </summary>
        public void SendToast(string text, float seconds, bool replace)
        {
            if (toastShowing && !replace)
            {
                return;
            }
            toastShowing = true;
            toastText.text = text;
            StartCoroutine(HideToast(++toastCount, seconds));
        }

        private IEnumerator HideToast(int toast, float seconds)
        {
            yield return new WaitForSeconds(seconds);
            if (toast == toastCount)
            {
                toastText.text = string.Empty;
                toastShowing = false;
            }
        }

        /// <summary>
        /// Shows the texture on the image of that type for messageSeconds.
        /// </summary>
        public void ShowMessage(ImageType imageType, Texture2D texture)
        {
            RawImage image = messageImages[(int)imageType];
            image.texture = texture;
            StartCoroutine(HideMessage(image, texture));
        }

        private IEnumerator HideMessage(RawImage image, Texture2D texture)
        {
            yield return new WaitForSeconds(messageSeconds);
            if (image.texture == texture)
            {
                image.texture = null;
            }
        }
    }
}
