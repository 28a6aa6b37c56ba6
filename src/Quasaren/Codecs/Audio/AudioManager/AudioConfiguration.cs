/*
 * Holds a settable volume level and mute flag, neither checked nor linked.
 */
namespace Quasaren.Codecs.Audio.AudioManager
{
    public class AudioConfiguration
    {
        public float Volume { get; set; }
        public bool IsMuted { get; set; }

        public AudioConfiguration() { }
    }
}
