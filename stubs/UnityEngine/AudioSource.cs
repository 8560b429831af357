// Stand-in for Unity's UnityEngine.AudioSource: the speakers are the console, so a sound played
// prints one line.
using System;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
        {
            Console.WriteLine("[sound] " + clip.name + " (volume " + volumeScale.ToString("0.##") + ")");
        }
    }
}
