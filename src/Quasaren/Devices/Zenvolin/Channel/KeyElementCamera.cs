namespace Quasaren.Devices.Zenvolin.Channel
{
    /// <summary>
    /// Keys the Zenvolin channel adds to CameraChannel's input table. The base table takes keys 0
    /// to 8, so the channel's own motion input comes after them.
    /// </summary>
    public enum KeyElementCamera
    {
        inputMotion = 9
    }
}
