using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Globalizator;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.Alarm;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Vss.Enums;
using Quasaren.Devices;

namespace Quasaren.Config.Config_GUI.Controls
{
    /// <summary>
    /// Advance settings control for cameras and some device types.
    /// </summary>
    public partial class CtrlAdvancedConfig : UserControl, IClose, ISave, ISelectedElement, IControlRefresh
    {
        /// <summary>
        /// Held only for the set-helpers; selection and save go through activeControl.
        /// </summary>
        private IDevice device;
        private ICamera camera;

        /// <summary>
        /// The child panel that receives selection, save, reset and refresh calls; null when
        /// nothing editable is shown.
        /// </summary>
        private ISelectedElement activeControl = null;
        
        /// <summary>
        /// Advance settings control for cameras and some device types.
        /// </summary>
        public CtrlAdvancedConfig()
        {
            InitializeComponent();

            //Set colors
            cameraAdvancedConfigure1.BackColor = BasePalette.Graphite;
            deviceConfigure_Advanced.BackColor = BasePalette.Graphite;
            deviceConfigure_Advanced.ForeColor = BasePalette.Gainsboro;
            Globalizator.Globalizator.TranslateControlsNoRecurency(this);
        }

        /// <summary>
        /// Set the current camera.
        /// </summary>
        /// <param name="cam"></param>
        private void SetCamera(ICamera cam)
        {
            Enabled = true;
            camera = cam;
            cameraAdvancedConfigure1.Visible = true;
            deviceConfigure_Advanced.Visible = false;
            activeControl = cameraAdvancedConfigure1;
        }

        /// <summary>
        /// Set the current IDevice.
        /// </summary>
        /// <param name="dev"></param>
        private void SetDevice(IDevice dev)
        {
            Enabled = true;
            device = dev;
            deviceConfigure_Advanced.Visible = true;
            cameraAdvancedConfigure1.Visible = false;
            activeControl = deviceConfigure_Advanced;
        }

        /// <summary>
        /// Set display for selected object.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="obj"></param>
        public void SelectObject(object sender, object obj)
        {
            if (obj == null)
            {
                Enabled = false;
                activeControl = null;
                return;
            }
            // Layout is suspended so hiding one panel and showing the other causes a single
            // relayout.
            SuspendLayout();

            Control visibleControl = null;

            //Camera
            if ((obj is ICamera) && !(obj is IFilePlayerChannel))
            {
                visibleControl = cameraAdvancedConfigure1;
            }
            else if (obj is IDevice)
            {
                // System devices get no panel; IP devices get the device panel; other devices also
                // leave visibleControl null.
                if (obj is IDeviceSystem)
                    visibleControl = null;
                else if (obj is IDeviceIP)
                    visibleControl = deviceConfigure_Advanced;
            }
            // Every child of the flow panel is hidden except the chosen one, so a null choice
            // hides them all.
            foreach (Control control in flowLayoutPanel1.Controls)
            {
                if (control != visibleControl)
                    control.Visible = false;
                else
                    control.Visible = true;
            }
            // Enabled is only ever set true here, never false; after a null selection the control
            // stays disabled until an editable object is picked.
            if (visibleControl != null)
                Enabled = true;
            // The "as" cast means a panel that is not an ISelectedElement leaves activeControl
            // null and gets no selection call.
            activeControl = visibleControl as ISelectedElement;
            ResumeLayout();
          
            // The child is told of the selection after ResumeLayout, so it loads values into an
            // already visible panel.
            if (activeControl != null)
                activeControl.SelectObject(sender, obj);
        }

        /// <summary>
        /// Is the display element Disposeded
        /// </summary>
        public bool IsDisposedObject
        {
            get { return IsDisposed; }
        }
        /// <summary>
        /// There is any changes in this control
        /// </summary>
        /// <returns></returns>
        public bool IsChanged()
        {
            if (activeControl != null)
            {
                IClose c = activeControl as IClose;
                if (c != null)
                    return c.IsChanged();
            }
            return false;
        }
        /// <summary>
        /// Save all changes in this control
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            if (activeControl != null)
            {
                IClose c = activeControl as IClose;
                if (c != null)
                {
                    // The change is logged before saving, because IsChanged compares against
                    // values that Save and Reset replace.
                    if (IsChanged())
                        LogSystemObject.AddLogApplication(StaticTexts.text_AdvanceConfigChanged, Priority.low, LogType.FromConfigInfo, BaseQuasarenRoot.CurrentLogin, null);
                    bool res = c.Save();
                    // Reset after Save reloads the child from the saved values so IsChanged
                    // returns false afterwards; the result of Reset is ignored.
                    c.Reset();
                    return res;
                }
            }
            // With no editable panel there is nothing to save, which counts as success.
            return true;
        }
        /// <summary>
        /// Rollback to initial values
        /// </summary>
        /// <returns></returns>
        public bool Reset()
        {
            if (activeControl != null)
            {
                IClose c = activeControl as IClose;
                if (c != null)
                    return c.Reset();
            }
            return true;
        }
        /// <summary>
        /// Return TreeNode of selected device
        /// </summary>
        public TreeNode Node
        {
            // Each read returns a fresh empty node and writes are dropped, so this control never
            // reports a tree position.
            get { return new TreeNode(); }
            set { }
        }

        /// <summary>
        /// Not used. Return an empty string.
        /// </summary>
        /// <returns></returns>
        public string GetInfoChange()
        {
            return "";
        }



        /// <summary>
        /// To refresh the element to display
        /// </summary>
        public void RefreshControl()
        {
            IControlRefresh c = activeControl as IControlRefresh;
            if (c != null)
                c.RefreshControl();
        }
    }
}
