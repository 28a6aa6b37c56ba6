namespace Quasaren.Forms.FenvaZa.Controls.Nodes
{
    /// <summary>
    /// The kind of object a <see cref="NodeQuasaren"/> shows; its name is also the key of the
    /// node's icon.
    /// </summary>
    public enum ENodeType
    {
        Unknown,
        Device,
        VideoServer,
        DVR,
        DeviceIP,
        CameraIP,
        Camera,
        CameraPTZ,
        Function,
        AudioSettings,
        VideoSettings,
        EventsStream,
        AudioVideoStream,
        Group,
        User
    }
}
