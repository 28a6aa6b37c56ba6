/*
 * Shows a camera tree stream control beside an export-parameters control and keeps the ids of the
 * selected cameras. The constructor translates strings, builds the designer layout, gives the
 * parameters control a reference to this instance, sets the stream to camera mode with autosave on
 * and connects it to a presenter that starts with no cameras. On Load, ids listed by the stream
 * control are kept only when a matching camera exists in PlaybackVariables.Cameras, and the
 * presenter is initialized again with that list. SelectedCameras turns the stored ids into camera
 * objects on every read.
 */
using System;
using DatExport_Engine;
using DatBackup_GUI.Properties;
using DatBackup_GUI.Controls;
using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.FenvaZa.Controls.IO;
using Quasaren.Forms.FenvaZa.Controls.IO.Presenter;
using Quasaren.Common.Static;
using Quasaren.Common.Interfaces;
using Quasaren.Common;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using TreeNode = System.Windows.Forms.TreeNode;
using Quasaren.Globalizator;
using Settings = Quasaren.Forms.FenvaZa.Controls.IO.CtrlCameraStream.Settings;

namespace DatBackup_GUI.Controls
{
    public partial class DatBackup : UserControl, ISelectedElement
    {
        List<int> selectedCameraIdList = new List<int>();
        /// <summary>
        /// The getter replaces a null field with a new empty list, so readers of this property
        /// never get null.
        /// </summary>
        public List<int> SelectedCameraIdList { get { if (selectedCameraIdList == null) selectedCameraIdList = new List<int>(); return selectedCameraIdList; } set { selectedCameraIdList = value; } }

        CtrlCameraPresenter camerasPresenter = new CtrlCameraPresenter();

        public List<ICamera> SelectedCameras
        {
            get
            {
                List<ICamera> Cameras = new List<ICamera>();
                List<int> ids = selectedCameraIdList;
                foreach (int id in ids)
                {
                    // Ids with no camera in the device registry are skipped, so the result can be
                    // shorter than SelectedCameraCount; ids [3, 7] with 7 unknown give one camera.
                    ICamera camera = Root.BaseQuasarenRoot.Devices.GetCameraById(id);
                    if (camera != null)
                        Cameras.Add(camera);
                }
                return Cameras;
            }
        }

        public int SelectedCameraCount => selectedCameraIdList.Count;

        /// <summary>
        /// The hosting form reads this to refuse closing while an export runs.
        /// </summary>
        public bool IsExporting => datExportParametersControl1.IsExporting;

        public DatBackup()
        {
            Globalizator.TranslateStrings(this);
            InitializeComponent();
            InitializeControlsColor();

            datExportParametersControl1.owner = this;

            Settings settings = new Settings()
            {
                isAutoSaveOn = true,
                mode = Quasaren.Forms.FenvaZa.Controls.IO.TreeDeviceMode.Cameras,
            };
            ctrlCameraStream1.InitializeParameter(settings);

            ctrlCameraStream1.ConnectPresenter(camerasPresenter);

            // The presenter gets its real selection in DatBackup_Load, once the stream control's
            // camera list is read.
            camerasPresenter.Inicialize(new List<int>());
        }

        private void InitializeControlsColor()
        {
        }

        private void SetTexts()
        {
            Column_Camera.HeaderText = StaticTexts.text_camera;
        }

        public bool IsDisposedObject => this.IsDisposed;

        public void SelectObject(object sender, object obj)
        {
            // Selections raised by this same control are ignored, so its own selections are not
            // handled a second time.
            if (sender == this)
                return;

            // The camera test comes first, so an object that matches both interfaces is handled as
            // a camera.
            if (obj is Quasaren.Common.Interfaces.Devices.ICamera)
                SelectCamera((obj as Quasaren.Common.Interfaces.Devices.ICamera));
            else if (obj is Quasaren.Common.Interfaces.Devices.IDevice)
                SelectDevice((obj as Quasaren.Common.Interfaces.Devices.IDevice));
        }

        private void SelectCamera(ICamera camera)
        {
        }

        private void SelectDevice(IDevice obj)
        {
        }

        public void SetCamera(ICamera value, bool isRemote)
        {
        }

        private void DatBackup_Load(object sender, EventArgs e)
        {
            List<int> cameras = ctrlCameraStream1.Cameras;
            // Matching ids are appended to the existing list; with stream ids [1, 2, 5] and
            // playback cameras 1 and 5, the list gains [1, 5].
            foreach (int cameraId in cameras)
            {
                // When PlaybackVariables.Cameras is null, no id is added and the presenter is
                // initialized with the list unchanged.
                if (PlaybackVariables.Cameras != null)
                {
                    ICamera camera = PlaybackVariables.Cameras.Find(cam => cam.QuasarenId == cameraId);
                    if (camera != null)
                        SelectedCameraIdList.Add(camera.QuasarenId);
                }
            }
            camerasPresenter.Inicialize(SelectedCameraIdList);
            int cnt = 0;
            if (camerasPresenter != null)
                cnt = SelectedCameraCount;
        }

        private void ctrlCameraStream1_Load(object sender, EventArgs e)
        {

        }
    }
}
