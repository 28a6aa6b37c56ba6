using System.Drawing;

namespace Quasaren.Common.Properties
{
    /// <summary>
    /// The resources of the common part. No .resx ships with the tree, so each image is a blank
    /// placeholder.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// The default placeholder picture (Images.DefaultImage).
        /// </summary>
        internal static Bitmap Charlize_Theron_m02 => new Bitmap(1, 1);
    }
}
