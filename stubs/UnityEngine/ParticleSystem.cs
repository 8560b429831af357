// Stand-in for Unity's UnityEngine.ParticleSystem: whether it is playing; no particles are drawn.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play(bool withChildren = true)
        {
            isPlaying = true;
        }

        public void Stop(bool withChildren = true)
        {
            isPlaying = false;
        }

        public void Clear(bool withChildren = true)
        {
        }
    }
}
