namespace Quasaren.Common.Base.Fisheye
{
    /// <summary>
    /// Lens mount types
    /// </summary>
    public enum FisheyeMount
    {
        /// <summary>
        /// Lense mounted on ceiling
        /// </summary>
        Ceiling,

        /// <summary>
        /// Lense mounted on table
        /// </summary>
        Table,

        /// <summary>
        /// Lense mounted on wall
        /// </summary>
        Wall,

        AntiCeiling
    }
}
