/*
 * Plays 16-bit sample arrays on a camera and disconnects its back audio.
 */
namespace Quasaren.Common.Interfaces.Devices
{
    public interface ICameraSpeaker
    {
        bool PlayAudioSampleOnCamera(short[] data);

        bool DisconnectBackAudio();

        bool CanSpeak { get; }
    }
}
