/*
 * Pairs a camera toolbar above a stream list in a fixed split view. The camera list given to this
 * control is handed on to the stream list, and whenever the stream list's selected camera changes,
 * that camera is assigned to the toolbar, which rebinds its record box to it.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Quasaren.Common.Static;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Forms.Controls
{
    public partial class CtrlCameraList : UserControl
    {
        protected bool bDrag = false;
        protected int cntDragDelay = 0;
        public static int DRAG_DELAY = 5;

        public CtrlCameraList()
        {
            InitializeComponent();
        }

        protected List<ICamera> cameraList;
        public List<ICamera> CameraList
        {
            get { return cameraList; }
            set { cameraList = value; OnCameraListSet(); }
        }

        /// <summary>
        /// Runs on every CameraList assignment, including null, and passes the same list instance
        /// to the stream list.
        /// </summary>
        protected virtual void OnCameraListSet()
        {
            ctrlStreamList1.CameraList = cameraList;
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
                Messager.MsgShow("Select error at Camera List: " + ex.ToString(), MessageType.Errors);
            }
        }

        private void ctrlCameraControl1_ModifiedByUser(object sender, EventArgs e)
        {
        }

        private void listView1_MouseDown(object sender, MouseEventArgs e)
        {
            
        }

       
        private void listView1_MouseMove(object sender, MouseEventArgs e)
        {
            
        }

        private void ctrlCameraControl1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A null selection unbinds the toolbar, so its buttons stop acting on any camera.
        /// </summary>
        private void ctrlStreamList1_SelectedCameraChanged(object sender, EventArgs e)
        {
            ctrlCameraControl1.Camera = ctrlStreamList1.SelectedCamera;
        }

        private void ctrlStreamList1_Load(object sender, EventArgs e)
        {

        }
    }
}
