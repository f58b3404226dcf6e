using UnityEngine;

namespace DigitalRuby.RainMaker
{
    public class LoopingAudioSource
    {
        public AudioSource AudioSource { get; private set; }
        public float TargetVolume { get; private set; }

        /// <summary>
        /// Constructor to create a looping audio source with the specified script and audio clip
        /// </summary>
        /// <param name="script">Monobehaviour script to use for Update calls</param>
        /// <param name="clip">Audio clip</param>
        public LoopingAudioSource(MonoBehaviour script, AudioClip clip)
        {
            // Each instance adds a new AudioSource to the script's object. It starts silent and
            // stopped.
            AudioSource = script.gameObject.AddComponent<AudioSource>();
            AudioSource.loop = true;
            AudioSource.clip = clip;
            AudioSource.playOnAwake = false;
            AudioSource.volume = 0.0f;
            AudioSource.Stop();
            TargetVolume = 1.0f;
        }

        /// <summary>
        /// Play the audio clip at the specified target volume
        /// </summary>
        /// <param name="targetVolume">Target volume</param>
        public void Play(float targetVolume)
        {
            // The volume resets to 0 only when the clip is not playing. Calling Play during a
            // fade-out continues from the current volume.
            if (!AudioSource.isPlaying)
            {
                AudioSource.volume = 0.0f;
                AudioSource.Play();
            }
            TargetVolume = targetVolume;
        }

        /// <summary>
        /// Stop the audio clip
        /// </summary>
        public void Stop()
        {
            // This only sets the target. The clip stops in Update once the fade reaches 0.
            TargetVolume = 0.0f;
        }

        /// <summary>
        /// Lerp the audio clip's volume up or down depending on whether Play or Stop was called
        /// </summary>
        public void Update()
        {
            if (AudioSource.isPlaying)
            {
                // Each frame closes a deltaTime share of the remaining gap. For example, with
                // deltaTime 0.02 and a target of 1, the volume goes 0, then 0.02, then 0.0396.
                // Nothing here calls this method, so the owner must call it every frame.
                float nextVolume = Mathf.Lerp(AudioSource.volume, TargetVolume, Time.deltaTime);
                AudioSource.volume = nextVolume;
                // The lerp never reaches 0 exactly, so a fade-out stops the clip once it is inaudible.
                if (TargetVolume == 0.0f && nextVolume < 0.01f)
                {
                    AudioSource.Stop();
                }
            }
        }
    }
}
