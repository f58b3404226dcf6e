using UnityEngine;

namespace DigitalRuby.RainMaker
{
    public class BaseRainScript : MonoBehaviour
    {
        // 0 for no rain; the demo starts it on the space bar.
        public float RainIntensity;
        public bool EnableWind = true;
        public AudioClip RainSound;
        public AudioClip WindSound;
        public ParticleSystem RainFallParticleSystem;

        public LoopingAudioSource AudioSourceRain { get; private set; }
        public LoopingAudioSource AudioSourceWind { get; private set; }

        private void Start()
        {
            AudioSourceRain = new LoopingAudioSource(this, RainSound);
            AudioSourceWind = new LoopingAudioSource(this, WindSound);
        }

        private void Update()
        {
            // Each sound first fades toward what the last frame asked for, then takes this frame's
            // settings.
            AudioSourceRain.Update();
            AudioSourceWind.Update();

            if (RainIntensity > 0.0f)
            {
                RainFallParticleSystem.Play();
                AudioSourceRain.Play(RainIntensity);
            }
            else
            {
                RainFallParticleSystem.Stop();
                AudioSourceRain.Stop();
            }

            if (EnableWind)
            {
                AudioSourceWind.Play(1.0f);
            }
            else
            {
                AudioSourceWind.Stop();
            }
        }
    }
}
