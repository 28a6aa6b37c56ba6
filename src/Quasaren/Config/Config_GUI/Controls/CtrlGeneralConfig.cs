using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Common.VssCommon;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Enum;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Globalizator;
using Quasaren.Vss.Enums;
using Quasaren.Devices;

namespace Quasaren.Config.Config_GUI.Controls
{
    /// <summary>
    /// General settings control for cameras and some device types.
    /// </summary>
    public partial class CtrlGeneralConfig : UserControl, IClose, ISave, ISelectedElement, IControlRefresh
    {

        /// <summary>
        /// Kept only by the set-helpers; the child panels get the object through SelectObject.
        /// </summary>
        private ICamera camera;
        private IDevice device;

        /// <summary>
        /// The child panel that receives selection, save, reset and refresh calls; null only
        /// between a null selection and the next non-null one.
        /// </summary>
        private ISelectedElement activeControl = null;
        /// <summary>
        /// General settings control for cameras and some device types.
        /// </summary>
        public CtrlGeneralConfig()
        {
            InitializeComponent();
            //Set colors
            InitializeControlsColors();
            Globalizator.Globalizator.TranslateControlsNoRecurency(this);
            activeControl = null;
        }

        /// <summary>
        /// Set colors for control. Use the CalsavexPalette class for the constants.
        /// </summary>
        private void InitializeControlsColors()
        {
            //Set colors
            deviceConfigure1.BackColor = BasePalette.Graphite;
            deviceConfigure1.ForeColor = BasePalette.Gainsboro;

            cameraConfigure1.BackColor = BasePalette.Graphite;
            cameraConfigure1.ForeColor = BasePalette.Gainsboro;
        }

        /// <summary>
        /// Set the current camera.
        /// </summary>
        /// <param name="cam"></param>
        private void SetCamera(ICamera cam)
        {
            camera = cam;
            if (camera != null)
            {
                Enabled = true;
                activeControl = cameraConfigure1;
                deviceConfigure1.Visible = false;
                cameraConfigure1.Visible = true;
            }
        }
        /// <summary>
        /// Set the current IDevice.
        /// </summary>
        /// <param name="dev"></param>
        private void SetDevice(IDevice dev)
        {
            device = dev;
            if (device != null)
            {
                Enabled = true;
                activeControl = deviceConfigure1;
                cameraConfigure1.Visible = false;
                deviceConfigure1.Visible = true;
            }
        }

        /// <summary>
        /// Shows an empty device panel for a null selection rather than hiding both panels, and
        /// sets activeControl to that panel.
        /// </summary>
        private void ClearDeviceInformation()
        {
            device = null;
            // This overrides the Enabled = false and activeControl = null that SelectObject sets
            // just before, so after a null selection the control ends up enabled with the device
            // panel active.
            Enabled = true;
            activeControl = deviceConfigure1;
            cameraConfigure1.Visible = false;
            deviceConfigure1.Visible = true;
            deviceConfigure1.ClearValues();//device configure will be presented, no need to call separatly "SetDevice" with 'nul' value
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
                ClearDeviceInformation();
                return;
            }
            // Cameras are tested first, so an object that is both a camera and a device gets the
            // camera panel.
            if (obj is ICamera)
                SetCamera((ICamera)obj);
            else if (obj is IDevice)
                SetDevice((IDevice)obj);
            // If obj is neither a camera nor a device, the previous panel stays active and is
            // handed the new object.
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
            // The cast is not null-checked, so both child panels must implement IClose.
            if (activeControl != null) {
                IClose c = activeControl as IClose;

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
                    // The change is logged before Save, while the child can still compare old and
                    // new values.
                    if(IsChanged())
                        LogSystemObject.AddLogApplication(StaticTexts.text_GeneralConfigChanged, Priority.low, LogType.FromConfigInfo, BaseQuasarenRoot.CurrentLogin, null);
                    // Unlike the advanced panel, the child is not reset after Save here.
                    return c.Save();
                }
            }
            return true;
        }
        /// <summary>
        /// Rollback to initial values
        /// </summary>
        /// <returns></returns>
        public bool Reset()
        {
            // The cast is not null-checked, so the active child must implement IClose.
            if (activeControl != null) {
                IClose c = activeControl as IClose;
                return c.Reset();
            }
            return true;
        }
        /// <summary>
        /// Return TreeNode of selected device
        /// </summary>
        public TreeNode Node
        {
            // Each read returns a fresh empty node and writes are ignored.
            get { return new TreeNode(); }
            set {}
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
