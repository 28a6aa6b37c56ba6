/*
 * A tree grid image button that marks whether a camera's path has changed. The two images given to
 * the constructor go to the base class, but the idle, off and active image properties are
 * overridden to return fixed resources, and off and active share one image. The active and idle
 * states show fixed English texts, and the off state keeps the base text.
 */
using Quasaren.FileSystem.NRecorder_GUI_2.Properties;

namespace Quasaren.FileSystem.NRecorder_GUI_2.Nodes
{
    /// <summary>
    /// image box for camera path change state
    /// </summary>
    public class ImagesBoxCameraPathChanged : global::Quasaren.Forms.FenvaZa.Controls.TreeGrid.ImageGridButton
    {
        protected static System.Drawing.Image imgOff = null;
        protected static System.Drawing.Image imgIdle = null;

        public ImagesBoxCameraPathChanged(System.Drawing.Image imgActive, System.Drawing.Image imgIdle) : base(imgActive, imgIdle)
        {
        }

        /// <summary>
        /// Idle returns its own resource, which makes idle the only state with a distinct image.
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
        /// Delegates to the base class, so the off state text stays as ImageGridButton defines it.
        /// </summary>
        protected override string GetTextStateOff()
        {
            return base.GetTextStateOff();
        }
    }
}
