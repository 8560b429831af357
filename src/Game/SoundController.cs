using UnityEngine;

namespace Game
{
    /// <summary>
    /// Plays the game's sounds by clip name.
    /// </summary>
    public class SoundController : MonoBehaviour
    {
        [SerializeField] private AudioSource audioSource = default;

        [SerializeField] private AudioClip[] clips = default;

        /// <summary>
        /// Plays the clip of that name; an unknown name plays nothing.
        /// </summary>
        public void PlaySound(string clipName, float volume)
        {
            foreach (AudioClip clip in clips)
            {
                if (clip.name == clipName)
                {
                    audioSource.PlayOneShot(clip, volume);
                    return;
                }
            }
        }
    }
}
