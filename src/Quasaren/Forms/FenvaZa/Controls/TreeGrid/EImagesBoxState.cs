namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    /// <summary>
    /// State of one status icon (<see cref="ImagesBox"/>, <see cref="ImageGridButton"/>): Active
    /// and Idle show their own images, the other states the Off image.
    /// </summary>
    public enum EImagesBoxState
    {
        Default,
        Off,
        On,
        Idle,
        Active
    }
}
