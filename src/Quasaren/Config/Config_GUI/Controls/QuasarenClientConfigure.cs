/*
 * Holds a port box and an update button for an IQuasarenDevice. Assigning the QuasarenDevice
 * property shows the control when the device is set and hides it when the device is null.
 */
using System;
using System.Windows.Forms;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Common.Interfaces;

namespace Quasaren.Config.Config_GUI.Controls
{
    public partial class QuasarenClientConfigure : UserControl, IClose, ISave, ISelectedElement
    {
        /// <summary>
        /// Backing field for QuasarenDevice; SetValues decides visibility from it.
        /// </summary>
        private IQuasarenDevice quasarenDevice;
        public QuasarenClientConfigure()
        {
            InitializeComponent();
            ctrlNPicture_update.BackColor = BasePalette.DimGray;
        }

        public IQuasarenDevice QuasarenDevice
        {
            get { return quasarenDevice; }
            // Each assignment, including null, updates visibility straight away.
            set { quasarenDevice = value; SetValues(); }
        }
        public void SelectObject(object sender, object obj)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool IsDisposedObject
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        private void SetValues()
        {
            // A non-null device makes the control visible, and null hides it; the port value is
            // not touched here.
            if (quasarenDevice != null)
            {
                this.Visible = true;
            }
            else
            {
                this.Visible = false;
            }
        }
        public bool IsChanged()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool Save()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool Reset()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Windows.Forms.TreeNode Node
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public string GetInfoChange()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
