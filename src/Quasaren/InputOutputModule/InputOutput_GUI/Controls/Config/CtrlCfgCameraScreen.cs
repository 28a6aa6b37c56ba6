using System.Windows.Forms;
using Quasaren.Forms.FenvaZa.Controls.IO;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config
{
    /// <summary>
    /// Settings of the camera snapshot action: the cameras whose pictures are taken, and where the
    /// pictures go.
    /// </summary>
    public class CtrlCfgCameraScreen : CtrlCfgSnapshotTargets
    {
        private CtrlCfgCamera cameras;

        public CtrlCfgCameraScreen()
        {
            cameras = new CtrlCfgCamera();
            cameras.Dock = DockStyle.Fill;
            cameras.Name = "cameras";
            cameras.InitializeParameter(new CtrlCfgCamera.CfgCamera_Paramiters()
            {
                checkedCameraLimit = int.MaxValue,
                isAutoSaveOn = false,
                showLimitMessage = false,
                Mode = TreeDeviceMode.NONE
            });
            tableLayout.Controls.Add(cameras, 0, 0);
            tableLayout.SetColumnSpan(cameras, 3);
        }

        protected override void SetValues()
        {
            base.SetValues();
            cameras.Initialize(outputAction.Config.CameraIdList);
        }

        public override bool IsChanged()
        {
            return base.IsChanged() || cameras.IsChanged();
        }

        public override bool Save()
        {
            cameras.Save();
            return base.Save();
        }
    }
}
