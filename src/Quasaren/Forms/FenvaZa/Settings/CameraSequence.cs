using System;

namespace Quasaren.Forms.FenvaZa.Settings
{
    /// <summary>
    /// Settings of the camera sequence (the cameras a video window steps through); the
    /// configuration tree's sequence node holds one.
    /// </summary>
    [Serializable]
    public class CameraSequence
    {
    }
}
