/*
 * Camera row for a forwarded stream. Its static constructor translates the class's static strings
 * and registers the camera icon. The constructor makes the row non-removable, and refreshing is
 * left entirely to the camera node base.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Globalizator;
using Quasaren.Vss.Interfaces;
using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    /// <summary>
    /// Tree node class for forwarded streams.
    /// </summary>
    public class TreeGridNodeQuasarenStream : TreeGridNodeCamera
    {
        static TreeGridNodeQuasarenStream()
        {
            Globalizator.Globalizator.TranslateStaticStrings(typeof(TreeGridNodeQuasarenStream));

            // icons
            ImageDeviceList.Images.Add("TreeGridNodeCamera", global::Quasaren.Forms.FenvaZa.Properties.Resources.kamera_normal);
        }

        public TreeGridNodeQuasarenStream(ICamera cam, TreeGridView view) : base(cam, view)
        {
            
            // Runs after the base constructor, so it overrides whatever removability the camera
            // node set.
            CanRemove = false;
        }

        public override void RefreshState()
        {
            base.RefreshState();
        }
    }
}
