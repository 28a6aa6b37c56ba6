namespace Quasaren.QuasarenVssCommon.Client.Messages
{
    /// <summary>
    /// Kind of frames a BelleMex track carries.
    /// </summary>
    public enum TrackType
    {
        Video,
        Audio,
        Dat
    }
}
