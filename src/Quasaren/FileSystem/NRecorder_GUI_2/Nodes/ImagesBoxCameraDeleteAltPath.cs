/*
 * An image grid button for a camera row. The constructor passes its two images to the base class,
 * but the overridden idle, off and active image properties return fixed resources, with the same
 * image for off and active. The active and idle tooltip texts are fixed English strings, while the
 * off text comes from the base class.
 */
using Quasaren.FileSystem.NRecorder_GUI_2.Properties;

namespace Quasaren.FileSystem.NRecorder_GUI_2.Nodes
{
    /// <summary>
    /// image box for camera path change state
    /// </summary>
    public class ImagesBoxCameraDeleteAltPath : global::Quasaren.Forms.FenvaZa.Controls.TreeGrid.ImageGridButton
    {
        protected static System.Drawing.Image imgOff = null;
        protected static System.Drawing.Image imgIdle = null;

        public ImagesBoxCameraDeleteAltPath(System.Drawing.Image imgActive, System.Drawing.Image imgIdle) : base(imgActive, imgIdle)
        {
        }

        /// <summary>
        /// Each get returns the resource directly, so the image passed to the constructor is not
        /// what this property reports.
        /// </summary>
        protected override System.Drawing.Image ImageIdle
        {
            get
            {
                return Resources.AddSERWER_V;
            }
            
        }

        protected override System.Drawing.Image ImageOff
        {
            get
            {
                return Resources.h_on;
            }
        }

        protected override System.Drawing.Image ImageActive
        {
            get
            {
                return Resources.h_on;
            }
        }

        protected override string GetTextStateActive()
        {
            return "Path is change";
        }

        protected override string GetTextStateIdle()
        {
            return "Path no change";
        }

        /// <summary>
        /// The off text is left to the base class; only the active and idle texts are replaced
        /// here.
        /// </summary>
        protected override string GetTextStateOff()
        {
            return base.GetTextStateOff();
        }
    }
}
