namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    /// <summary>
    /// The kind of object a <see cref="TreeGridNode"/> stands for.
    /// </summary>
    public enum TreeGridNodeType
    {
        None,
        NodeQuasaren,
        Device,
        DeviceIp,
        Camera,
        Mobile
    }
}
