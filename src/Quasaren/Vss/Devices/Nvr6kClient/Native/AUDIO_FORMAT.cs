/*
 * Device audio codec codes. TranslateAudioType maps HK711 and HK722 to None and merges the HI
 * variants.
 */
namespace Quasaren.Vss.Devices.Nvr6kClient.Native
{
    public enum AUDIO_FORMAT
    {
        AUDIO_FORMAT_PCM = 0,
        AUDIO_FORMAT_ALAW = 1,
        AUDIO_FORMAT_HI_ADPCM = 2,
        AUDIO_FORMAT_HI_ALAW = 3,
        AUDIO_FORMAT_HK711 = 4,
        AUDIO_FORMAT_HK722 = 5,
        AUDIO_FORMAT_ULAW = 6,
        AUDIO_FORMAT_HI_ULAW = 7,
    }
}
