/*
 * Returns a fixed default image from the assembly's embedded resources.
 */
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Properties;

namespace Quasaren.Common.Images
{
    public class Images
    {
        public static Image DefaultImage()
        {
            return Resources.Charlize_Theron_m02;
        }
    }
}
